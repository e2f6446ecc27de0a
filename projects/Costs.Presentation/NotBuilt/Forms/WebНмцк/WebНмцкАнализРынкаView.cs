/*
 * Window for the market-analysis НМЦК web page, built with the base's second flag set. It turns
 * the base's generic return-to-old-version click into its own ВернутьсяКСтаройВерсииНмцкClicked
 * event, which the presenter subscribes to.
 */
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.WebНмцк
{
	public class WebНмцкАнализРынкаView : WebViewBase, IWebНмцкView
	{
		public event EventHandler ВернутьсяКСтаройВерсииНмцкClicked = (a, b) => { };

		public WebНмцкАнализРынкаView() : base(nameof(WebViewType.WebNmck), true)
		{
			Text = "НМЦК анализ рынка";
			ВернутьсяКСтаройВерсииClicked += WebНмцкАнализРынкаView_ВернутьсяКСтаройВерсииClicked;
		}

		private void WebНмцкАнализРынкаView_ВернутьсяКСтаройВерсииClicked(object sender, EventArgs e)
		{
			ВернутьсяКСтаройВерсииНмцкClicked.InvokeHandler(null, null);
		}
	}
}
