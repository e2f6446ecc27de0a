/*
 * Defines the AI legal adviser web view, which reports its own kind and passes fixed settings to
 * the shared web view base.
 */
using Costs.Presentation.Forms.WebInstruments.WebView;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.WebInstruments.WebИИЭкспертПоЗакону
{
    /// <summary>
    /// Web view for the AI legal adviser.
    /// </summary>
    public class WebИИЭкспертПоЗаконуView : WebViewBase, IWebИИЭкспертПоЗаконуView
    {
        public override Domain.WebView.WebViewKind WebViewKind => Domain.WebView.WebViewKind.ИИЭкспертПоЗакону;

        /// <summary>
        /// The base gets a fixed name and two false flags, and the constructor body adds nothing.
        /// </summary>
        public WebИИЭкспертПоЗаконуView(ILog logger) : base("WebИИЭкспертПоЗакону", false, false)
        {
        }
    }
}
