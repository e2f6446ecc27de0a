/*
 * Provides a plain web view reporting kind СуммаПрописьюИндс. The base receives its name with both
 * flags set to false.
 */
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.WebInstruments.WebСуммаПрописьюИндс
{
    public class WebСуммаПрописьюИндсView : WebViewBase, IWebView
    {
        public override WebViewKind WebViewKind => WebViewKind.СуммаПрописьюИндс;

        public WebСуммаПрописьюИндсView()
            : base("WebСуммаПрописьюИндс", false, false)
        {
        }
    }
}
