/*
 * Web view for medical-device NMCK that re-raises base-class button clicks as its own named events
 * for the presenter. Both events start with an empty delegate, so they can be raised with no
 * subscribers.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.WebView;

namespace Costs.Presentation.Forms.WebНмцкМед
{
	public class WebНмцкМедИзделияView : WebViewBase, IWebНмцкМедView
	{
		public event EventHandler ВернутьсяКСтаройВерсииНмцкМедClicked = delegate { };
		public event EventHandler ПеренестиСтарыеРасчетыНмцкМедClicked = delegate { };

		public WebНмцкМедИзделияView() : base("WebNmckMed", true)
		{
			Text = "НМЦК (мед. изделия)";
			// The base-class return click is forwarded with this view as the sender.
			ВернутьсяКСтаройВерсииClicked += barButtonItemВернутьсяКСтаройВерсии_ItemClick;
		}

		private void barButtonItemВернутьсяКСтаройВерсии_ItemClick(object sender, EventArgs e) =>
			ВернутьсяКСтаройВерсииНмцкМедClicked(this, e);

		private void barButtonItemImportOldNmck_ItemClick(object sender, ItemClickEventArgs e) =>
			ПеренестиСтарыеРасчетыНмцкМедClicked(this, e);

	}
}
