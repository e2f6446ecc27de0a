/*
 * СКП web view, keyed "WebSkp", with no events of its own.
 */
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.WebView;

namespace Costs.Presentation.Forms.WebСкп
{
	public class WebСкпView : WebViewBase, IWebСкпView
	{
		public WebСкпView() : base("WebSkp", false, false) { Text = "СКП"; }
	}
}
