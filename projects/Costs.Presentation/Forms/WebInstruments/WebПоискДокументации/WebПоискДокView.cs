/*
 * Provides the documentation search web view, reporting kind ПоискДок and raising the base's
 * return click again as ВернутьсяКСтаройВерсии.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr.Standard_1_2;

namespace Costs.Presentation.Forms.WebInstruments.WebПоискДокументации
{
    public class WebПоискДокView : WebViewBase, IWebПоискДокView
    {
        public override WebViewKind WebViewKind => WebViewKind.ПоискДок;

        public WebПоискДокView() : base("WebПоискДок", true, false)
        {
            ВернутьсяКСтаройВерсииClicked += (a, b) =>
            {
                // Raised with a null sender and null args, so the presenter's handler must not use
                // either.
                ВернутьсяКСтаройВерсии?.Invoke(null, null);
            };
        }

        public event EventHandler ВернутьсяКСтаройВерсии;
    }
}
