/*
 * A CefSharp popup handler for the procurement forming page. It always cancels the browser popup.
 * URLs accepted by the base's ПоискТЗ check open the documentation search. Other absolute http or
 * https URLs without "mailto" go to Process.Start, and any failure is logged. Anything else is
 * dropped silently.
 */
using System;
using Costs.Controls;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using CefSharp;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
    internal class ФормированиеЗакупокLifeSpanHandler : ПоискТЗLifeSpanHandler
    {
        public ФормированиеЗакупокLifeSpanHandler([NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕисPresenterCreator, [NotNull] System.Threading.SynchronizationContext uiSynchronizationContext, [NotNull] ILog logger) : base(поискТЗвЕисPresenterCreator, uiSynchronizationContext, logger)
        {
        }

          protected override bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture,
            IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // The ПоискТЗ check comes first, so a URL that passes it is never handed to
            // Process.Start.
            if (IsValidUrlForПоискТЗ(targetUrl))
            {
                ОткрытьПоискТЗ(targetUrl);
            }
            else if (!targetUrl.Contains("mailto") && IsWebUrl(targetUrl))
            {
                try
                {
                    // A failure to start is logged through GlobalFormObjects.Log, and the popup is
                    // still cancelled below.
                    System.Diagnostics.Process.Start(targetUrl);
                }
                catch (Exception exception)
                {
                    GlobalFormObjects.Log.Error("OnBeforePopup: {0}", exception);
                }
            }


            // Every branch ends here. No CEF popup is ever created, and true tells CEF the popup
            // was handled.
            newBrowser = null;
            return true;
        }

        private static bool IsWebUrl(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out var uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
