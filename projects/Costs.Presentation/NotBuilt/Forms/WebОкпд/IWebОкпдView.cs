/*
 * Extends IWebView with two separate return-to-old-version events, one for Окпд and one for Ктру.
 */
using Costs.Presentation.Forms.WebView;
using System;

namespace Costs.Presentation.Forms.WebОкпд
{
    public interface IWebОкпдView : IWebView
    {
        event EventHandler ВернутьсяКСтаройВерсииОкпдClicked;
        event EventHandler ВернутьсяКСтаройВерсииКтруClicked;
    }
}
