/*
 * Defines the fuel calculation web view on top of the shared web view base.
 */
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкГсм
{
    /// <summary>
    /// Web view for fuel calculations.
    /// </summary>
    public class WebНмцкГсмView : WebViewBase, IWebНмцкГсмView
    {
        /// <summary>
        /// Both base flags are false, while the drug and market analysis views pass true first.
        /// </summary>
        public WebНмцкГсмView() : base("WebNmckGsm", false, false)
        {

        }

        public override Domain.WebView.WebViewKind WebViewKind => Domain.WebView.WebViewKind.НмцкГсм;
    }
}
