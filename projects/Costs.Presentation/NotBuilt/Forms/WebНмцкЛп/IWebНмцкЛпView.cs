/*
 * Adds two events to IWebView: return to the old version and transfer old calculations.
 */
using System;

namespace Costs.Presentation.Forms.WebНмцкЛп
{
    public interface IWebНмцкЛпView : WebView.IWebView
    {
        event EventHandler ВернутьсяКСтаройВерсииНмцкЛпClicked;

		event EventHandler ПеренестиСтарыеРасчетыНмцкЛпClicked;
    }
}
