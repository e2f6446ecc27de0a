/*
 * A CefSharp popup handler for the ОКПД page. It catches popups whose absolute URL path starts
 * with "/app/ru/" and opens them as a new web-presenter tab instead of a browser popup. Every
 * other popup goes to the ПоискТЗLifeSpanHandler base. Building the tab is posted to the captured
 * UI synchronization context, and it runs create, set StartUrl, Run, then the optional activation
 * callback, in that order.
 */
using System;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using CefSharp;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebInstruments.WebОкпд
{
    public class WebОкпдLifeSpanHandler : ПоискТЗLifeSpanHandler
    {
        private readonly Func<WebPresenter> _createWebPresenterFunc;
        private readonly Action<WebPresenter> _activateWebPresenterFunc;
        /// <summary>
        /// This is needed because CefSharp calls OnBeforePopup on its own thread, while presenters
        /// must be created on the context that built the view.
        /// </summary>
        private readonly System.Threading.SynchronizationContext _uiSynchronizationContext;

        public WebОкпдLifeSpanHandler(
            [NotNull] Func<WebPresenter> createWebPresenterFunc,
            [CanBeNull] Action<WebPresenter> activateWebPresenterFunc,
            [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕисPresenterCreator,
            [NotNull] System.Threading.SynchronizationContext uiSynchronizationContext,
            [NotNull] ILog logger) : base(поискТЗвЕисPresenterCreator, uiSynchronizationContext, logger)
        {
            // The create function is required and null fails at once. The activation callback may
            // be null, and then it is skipped in OpenRuCardInNewTab.
            _createWebPresenterFunc = createWebPresenterFunc ?? throw new ArgumentNullException(nameof(createWebPresenterFunc));
            _activateWebPresenterFunc = activateWebPresenterFunc;
            _uiSynchronizationContext = uiSynchronizationContext;
        }

        protected override bool OnBeforePopup(
            IWebBrowser chromiumWebBrowser,
            IBrowser browser,
            IFrame frame,
            string targetUrl,
            string targetFrameName,
            WindowOpenDisposition targetDisposition,
            bool userGesture,
            IPopupFeatures popupFeatures,
            IWindowInfo windowInfo,
            IBrowserSettings browserSettings,
            ref bool noJavascriptAccess,
            out IWebBrowser newBrowser)
        {
            if (IsRuCardUrl(targetUrl))
            {
                // Post is asynchronous. The popup is cancelled right away, and the tab is built
                // later on the UI thread, with targetUrl as the state.
                _uiSynchronizationContext.Post(OpenRuCardInNewTab, targetUrl);
                // Returning true cancels CEF's own popup, and no browser is handed back.
                newBrowser = null;
                return true;
            }

            return base.OnBeforePopup(
                chromiumWebBrowser,
                browser,
                frame,
                targetUrl,
                targetFrameName,
                targetDisposition,
                userGesture,
                popupFeatures,
                windowInfo,
                browserSettings,
                ref noJavascriptAccess,
                out newBrowser);
        }

        private static bool IsRuCardUrl(string targetUrl)
        {
            // Relative or unparsable URLs fail TryCreate and go to the base handler. The match
            // ignores case, so a path of "/app/RU/5" matches, but "/app/ru" with no trailing slash
            // does not.
            return Uri.TryCreate(targetUrl, UriKind.Absolute, out var uri)
                && uri.AbsolutePath.StartsWith("/app/ru/", StringComparison.OrdinalIgnoreCase);
        }

        private void OpenRuCardInNewTab(object state)
        {
            var webPresenter = _createWebPresenterFunc();
            // The posted state is the full absolute targetUrl, which becomes the start URL as is.
            webPresenter.StartUrl = state as string;
            // Run comes before activation, so the tab is only brought forward once it has started.
            webPresenter.Run();
            _activateWebPresenterFunc?.Invoke(webPresenter);
        }
    }
}
