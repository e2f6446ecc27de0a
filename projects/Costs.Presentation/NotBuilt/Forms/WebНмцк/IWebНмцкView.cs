/*
 * Adds to IWebView one event for returning to the older НМЦК version.
 */
using System;

namespace Costs.Presentation.Forms.WebНмцк
{
    public interface IWebНмцкView : WebView.IWebView
    {
        event EventHandler ВернутьсяКСтаройВерсииНмцкClicked;
    }
}
