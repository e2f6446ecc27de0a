/*
 * Drugs NMCK web view built on WebViewBase under the name "WebNmckLp", reporting its kind as
 * НмцкЛп. It relays the base "return to old version" click as ВернутьсяКСтаройВерсииНмцкЛпClicked.
 * The import click handler raises ПеренестиСтарыеРасчетыНмцкЛпClicked, and the presenter listens
 * to both events.
 */
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкЛп
{
    public class WebНмцкЛпView : WebViewBase, IWebНмцкЛпView
    {
        public WebНмцкЛпView()
            : base("WebNmckLp", true, false)
        {
            ВернутьсяКСтаройВерсииClicked += barButtonItemВернутьсяКСтаройВерсии_ItemClick;
        }
        public override Domain.WebView.WebViewKind WebViewKind => Domain.WebView.WebViewKind.НмцкЛп;

        /// <summary>
        /// Both events start with an empty handler, so the direct invocations below do not throw
        /// when no one has subscribed.
        /// </summary>
        public event System.EventHandler ВернутьсяКСтаройВерсииНмцкЛпClicked = delegate {};

        public event System.EventHandler ПеренестиСтарыеРасчетыНмцкЛпClicked = delegate { };

        private void barButtonItemВернутьсяКСтаройВерсии_ItemClick(object sender, System.EventArgs e)
        {
            ВернутьсяКСтаройВерсииНмцкЛпClicked(this, e);
        }

        /// <summary>
        /// Passes the bar item's ItemClickEventArgs on as the event's EventArgs.
        /// </summary>
        private void barButtonItemImportOldNmck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ПеренестиСтарыеРасчетыНмцкЛпClicked(this, e);
        }
    }
}
