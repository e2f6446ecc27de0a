/*
 * Web view that reports WebViewKind.НмцкОхрана and adds no events or handlers of its own, leaving
 * all behaviour to WebViewBase.
 */
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr.Standard_1_2;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкОхрана
{
    public class WebНмцкОхранаView : WebViewBase, IWebНмцкОхранаView
    {
        public override WebViewKind WebViewKind => WebViewKind.НмцкОхрана;
        

        /// <summary>
        /// The constructor body is empty; the name and the two false flags are all this view sets.
        /// </summary>
        public WebНмцкОхранаView()
            : base("WebNmckGuard", false, false)
        {
        }

      
    }
}
