/*
 * Common contract for embedded-browser views: an IView that is also an ICefBrowser and reports its
 * WebViewKind.
 */
using Costs.Domain.WebView;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.MainForm;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
	public interface IWebView : IView, ICefBrowser
	{
		WebViewKind WebViewKind { get; }
	}
}
