/*
 * Intercepts popups. A target starting with _url opens inside the application: its first query
 * value is posted to the UI thread, where it becomes the ОКПД2ИлиКТРУ filter of a presenter that
 * the injected factory builds and runs. Other http or https targets go to Process.Start, and
 * anything else is only logged. OnBeforePopup always returns true with newBrowser null, so CEF
 * never opens a popup window of its own. The context passed in must belong to the UI thread for
 * RunInUIThread to run there.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using System.Web;

    using Costs.Presentation.Forms.НМЦК.Лекарства;

    using CefSharp;
    using CefSharp.Handler;

    using Mirivex.Clr;
    using Mirivex.Presentation;

    /// <summary>
    /// Пробуем открыть targeted-url в приложении.
    /// Если не получается, открываем в браузере целиком.
    /// </summary>
    public class ПоискТЗLifeSpanHandler : LifeSpanHandler
    {
        private Func<ПоискДокументацииВЕисФильтр, IRunable> _поискТЗвЕисPresenterCreator;
        /// <summary>
        /// OnBeforePopup is raised by CEF, and presenter creation is posted through this context
        /// instead of running on that thread.
        /// </summary>
        private readonly SynchronizationContext _uiSynchronizationContext;
        private readonly ILog _logger;
        private readonly string _url = "https://procurement-docs.example/app/purchases-docs";

        public ПоискТЗLifeSpanHandler(Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕисPresenterCreator,
            SynchronizationContext uiSynchronizationContext, ILog logger)
        {
            _поискТЗвЕисPresenterCreator = поискТЗвЕисPresenterCreator;
            _uiSynchronizationContext = uiSynchronizationContext;
            _logger = logger;
        }

        protected override bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture,
            IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // The _url check comes first, so matching links open in the application even though
            // they are https links too.
            if (IsValidUrlForПоискТЗ(targetUrl))
            {
                ОткрытьПоискТЗ(targetUrl);
            }
            else if (IsWebUrl(targetUrl, out var uri))
            {
                try
                {
                    Process.Start(uri.AbsoluteUri);
                }
                catch (Exception e)
                {
                    _logger.Error("OnBeforePopup:{0}", e);
                    throw;
                }
            }
            else
            {
                _logger.Error("OnBeforePopup: неподдерживаемый адрес {0}", targetUrl);
            }
            newBrowser = null;
            return true;
        }

        private static bool IsWebUrl(string url, out Uri uri)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        protected bool IsValidUrlForПоискТЗ(string targetUrl)
        {
            // Plain prefix test: a URL with any extra path or query after _url matches.
            return targetUrl.StartsWith(_url);
        }

        protected void ОткрытьПоискТЗ(string targetUrl)
        {
            try
            {
                const int indexQuery = 0;
                var uri = new Uri(targetUrl);
                // Takes the value of the first query parameter whatever its name: ?code=abc&page=2
                // yields abc.
                var query = HttpUtility.ParseQueryString(uri.Query)[indexQuery];
                // Post is asynchronous, so OnBeforePopup returns before the presenter is created.
                _uiSynchronizationContext.Post(RunInUIThread, query);
            }
            catch (Exception e)
            {
                // Parse failures are only logged; the popup is still suppressed because
                // OnBeforePopup returns true.
                _logger.Error("ПоискТЗ: некорректный url '{0}', ошибка: {1}", targetUrl, e);
            }
        }

        private void RunInUIThread(object state)
        {
            // The state is the string posted from ОткрытьПоискТЗ.
            var query = state as string;
            // A new presenter is created and run for each intercepted link.
            _поискТЗвЕисPresenterCreator(new ПоискДокументацииВЕисФильтр { ОКПД2ИлиКТРУ = query }).Run();
        }
    }
}
