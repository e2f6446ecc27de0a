/*
 * IWebView plus one return-to-old-version event, named without the Clicked suffix.
 */
using Costs.Presentation.Forms.WebView;
using System;

namespace Costs.Presentation.Forms.WebПоискДок
{
    public interface IWebПоискДокView : IWebView
    {
        event EventHandler ВернутьсяКСтаройВерсии;
    }
}
