/*
 * Documentation search web view that re-raises the base class's return click as its own
 * ВернутьсяКСтаройВерсии event, which the presenter subscribes to.
 */
using System;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.WebView;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebПоискДок
{
	public class WebПоискДокView : WebViewBase, IWebПоискДокView
	{
		public event EventHandler ВернутьсяКСтаройВерсии;

		public WebПоискДокView(): base("WebПоискДок", true)
		{
			Text = "Поиск документации";

			ВернутьсяКСтаройВерсииClicked += delegate { ВернутьсяКСтаройВерсии.InvokeHandler(); };

		}
	}
}
