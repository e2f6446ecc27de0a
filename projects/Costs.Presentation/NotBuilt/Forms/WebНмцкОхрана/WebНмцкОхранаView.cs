/*
 * Plain web view for the guard-services NMCK page, keyed "WebNmckGuard", with no events of its
 * own.
 */
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.WebView;

namespace Costs.Presentation.Forms.WebНмцкОхрана
{
	public class WebНмцкОхранаView : WebViewBase, IWebНмцкОхранаView
	{
		public WebНмцкОхранаView() : base("WebNmckGuard", false, false) { Text = "НМЦК (охрана)"; }
	}
}
