/*
 * Web view for documentation search that adds one event for returning to the older version.
 */
using System;
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebПоискДокументации
{
	public interface IWebПоискДокView : IWebView
	{
		event EventHandler ВернутьсяКСтаройВерсии;
	}
}
