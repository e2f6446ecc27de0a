/*
 * Counterparty check web view, keyed "WebПроверкаКонтрагента", with no events of its own.
 */
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.WebView;

namespace Costs.Presentation.Forms.WebПроверкаКонтрагента
{
	public class WebПроверкаКонтрагентаView : WebViewBase
	{
		public WebПроверкаКонтрагентаView() : base("WebПроверкаКонтрагента", false, false) { Text = "Проверка контрагента"; }
	}
}
