/*
 * Decides what happens when the embedded browser tries to open a popup. Addresses accepted by the
 * base class's ПоискТЗ check go to ОткрытьПоискТЗ, other absolute http or https addresses that do
 * not contain mailto are passed to Process.Start, and anything else is dropped. In every case no
 * new browser window is created.
 */
using System;
using System.Threading;
using CefSharp;
using Costs.Presentation.Controls;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using Mirivex.Clr;
using Mirivex.Presentation;
using Costs.Presentation.Forms.НМЦК.Лекарства;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
    class ПланированиеЗакупокLifeSpanHandler : ПоискТЗLifeSpanHandler
    {
        public ПланированиеЗакупокLifeSpanHandler(
            Func<ПоискТзФильтр, IRunable> поискТЗвЕисPresenterCreator,
            SynchronizationContext uiSynchronizationContext,
            ILog logger)
            : base(поискТЗвЕисPresenterCreator, uiSynchronizationContext, logger)
        { }

        /// <summary>
        /// Returning true with newBrowser set to null cancels the popup in CefSharp, so the target
        /// never opens inside the embedded browser.
        /// </summary>
        protected override bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            if (IsValidUrlForПоискТЗ(targetUrl))
            {
                ОткрытьПоискТЗ(targetUrl);
            }
            else if (!targetUrl.Contains("mailto") && IsWebUrl(targetUrl))
            {
                System.Diagnostics.Process.Start(targetUrl);

            }
            newBrowser = null;
            return true;
        }

        /// <summary>
        /// E.g. a relative path or an ftp address fails this check, so the popup is dropped.
        /// </summary>
        private static bool IsWebUrl(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out var uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
