/*
 * Market-analysis NMCK web view built on WebViewBase under the name "WebNmck", reporting its kind
 * as НмцкАнализРынка. It relays the base "return to old version" click as
 * ВернутьсяКСтаройВерсииНмцкClicked, the event the presenter subscribes to.
 */
using System;
using Mirivex.UICommon;
using Costs.Presentation.Forms.WebInstruments.WebView;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкАР
{
    public class WebНмцкАнализРынкаView : WebViewBase, IWebНмцкView
    {
        public WebНмцкАнализРынкаView()
            : base("WebNmck", true, false)
        {
            ВернутьсяКСтаройВерсииClicked += WebНмцкАнализРынкаView_ВернутьсяКСтаройВерсииClicked;
        }
        public override Domain.WebView.WebViewKind WebViewKind => Domain.WebView.WebViewKind.НмцкАнализРынка;

        public event EventHandler ВернутьсяКСтаройВерсииНмцкClicked = delegate {};

        private void WebНмцкАнализРынкаView_ВернутьсяКСтаройВерсииClicked(object sender, EventArgs e)
        {
            ВернутьсяКСтаройВерсииНмцкClicked.InvokeHandler(null, null);
        }
    }
}
