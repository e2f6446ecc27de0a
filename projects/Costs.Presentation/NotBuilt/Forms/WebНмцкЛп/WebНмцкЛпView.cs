/*
 * Window for the drug НМЦК web page. It re-raises the base's return-to-old-version click as
 * ВернутьсяКСтаройВерсииНмцкЛпClicked, with itself as sender. It also exposes
 * ПеренестиСтарыеРасчетыНмцкЛпClicked for importing old calculations; the presenter subscribes to
 * both events.
 */
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.WebНмцкЛп
{
	public class WebНмцкЛпView : WebViewBase, IWebНмцкЛпView
	{
		public event EventHandler ВернутьсяКСтаройВерсииНмцкЛпClicked = (a, b) => { };
		public event EventHandler ПеренестиСтарыеРасчетыНмцкЛпClicked = (a, b) => { };

		public WebНмцкЛпView() : base(nameof(WebViewType.WebNmckLp), true)
		{
			Text = "НМЦК (лекарства)";
			ВернутьсяКСтаройВерсииClicked += barButtonItemВернутьсяКСтаройВерсии_ItemClick;
		}

		void barButtonItemВернутьсяКСтаройВерсии_ItemClick(object sender, EventArgs e)
		{
			ВернутьсяКСтаройВерсииНмцкЛпClicked.Invoke(this, e);
		}

		/// <summary>
		/// Passes the bar item's click arguments on as the event arguments of the import event.
		/// </summary>
		private void barButtonItemImportOldNmck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ПеренестиСтарыеРасчетыНмцкЛпClicked.Invoke(this, e);
		}
	}
}
