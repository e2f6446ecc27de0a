/*
 * Web view that implements only the plain IWebView interface, reports
 * WebViewKind.ПроверкаКонтрагента and adds no events beyond those of WebViewBase.
 */
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr.Standard_1_2;

namespace Costs.Presentation.Forms.WebInstruments.WebПроверкаКонтрагента
{
    public class WebПроверкаКонтрагентаView : WebViewBase, IWebView
    {
        public override WebViewKind WebViewKind => WebViewKind.ПроверкаКонтрагента;

        /// <summary>
        /// The constructor only forwards the view name and two false flags to the base; no handlers
        /// are attached.
        /// </summary>
        public WebПроверкаКонтрагентаView()
            : base("WebПроверкаКонтрагента", false, false)
        {
        }
    }
}
