/*
 * Same shape as the НмцкЛп view: IWebView plus events for returning to the old version and
 * transferring old calculations.
 */
using System;

namespace Costs.Presentation.Forms.WebНмцкМед
{
    public interface IWebНмцкМедView : WebView.IWebView
    {
        event EventHandler ВернутьсяКСтаройВерсииНмцкМедClicked;

        event EventHandler ПеренестиСтарыеРасчетыНмцкМедClicked;
    }
}
