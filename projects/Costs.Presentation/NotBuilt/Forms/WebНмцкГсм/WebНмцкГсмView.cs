/*
 * Window for the НМЦК ГСМ web page, registered under the web-view type name its presenter uses.
 */
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.WebНмцкГсм
{
	public class WebНмцкГсмView : WebViewBase, IWebНмцкГсмView
	{
		public WebНмцкГсмView() : base(nameof(WebViewType.WebNmckGsm))
		{
			Text = "НМЦК ГСМ";
		}
	}
}
