/*
 * Provides the SKP web view. The reported kind is a constructor argument, so the same class can
 * stand for another WebViewKind, with Скп as the default.
 */
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr.Standard_1_2;

namespace Costs.Presentation.Forms.WebInstruments.WebСкп
{
    public class WebСкпView : WebViewBase, IWebСкпView
    {
        [NotNull]
        private readonly WebViewKind _webViewKind;

        public override WebViewKind WebViewKind => _webViewKind;

        public WebСкпView(WebViewKind webViewKind = WebViewKind.Скп)
            : base("WebSkp", false, false)
        {
            // WebViewKind returns this field, so the kind is fixed for the view's lifetime.
            _webViewKind = webViewKind;
        }
    }
}
