/*
 * Produces the medical-products web view and reports its kind as НмцкМедИзделия. It turns the base
 * view's generic return click into the specific return event that its presenter listens to. A
 * bar-item click becomes the import event, with the view as sender.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using DevExpress.XtraBars;
using JetBrains.Annotations;
using Mirivex.Clr.Standard_1_2;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкМед
{
    public class WebНмцкМедИзделияView : WebViewBase, IWebНмцкМедView
    {
        public override WebViewKind WebViewKind => WebViewKind.НмцкМедИзделия;

        /// <summary>
        /// The empty default handlers let both events be raised with no subscribers without a
        /// NullReferenceException.
        /// </summary>
        public event EventHandler ВернутьсяКСтаройВерсииНмцкМедClicked = (a, b) => { };
        public event EventHandler ПеренестиСтарыеРасчетыНмцкМедClicked = (a, b) => { };

        public WebНмцкМедИзделияView()
            : base("WebNmckMed", true, false)
        {

            ВернутьсяКСтаройВерсииClicked += barButtonItemВернутьсяКСтаройВерсии_ItemClick;
        }

        private void barButtonItemВернутьсяКСтаройВерсии_ItemClick(object sender, EventArgs e)
        {
            // Passes on the original event args, but replaces the sender with this view.
            ВернутьсяКСтаройВерсииНмцкМедClicked(this, e);
        }

        private void barButtonItemImportOldNmck_ItemClick(object sender, ItemClickEventArgs e)
        {
            ПеренестиСтарыеРасчетыНмцкМедClicked(this, e);
        }
    }
}
