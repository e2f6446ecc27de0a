/*
 * Customizes two CEF request hooks: resource requests to hosts under .doubleclick.net are
 * cancelled, and proxy authentication challenges are answered from the application's proxy
 * settings.
 */
namespace Costs.Presentation.Controls
{
    using System;

    using Costs.Controls;

    using CefSharp;
    using CefSharp.Handler;

    class CostsCefRequestHandler : RequestHandler
    {
        protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser,
            IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            var host = new Uri(request.Url).Host;
            // The leading dot matches subdomains such as ad.doubleclick.net but not the bare host
            // doubleclick.net; returning null leaves every other request to CEF's default
            // handling.
            if (host.EndsWith(".doubleclick.net"))
                return new DummyResourceRequestHandler();
            return null;
        }

        protected override bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy,
            string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            // Only proxy challenges are answered; returning false for a server challenge, or for a
            // proxy without a login, cancels the request.
            if (isProxy)
            {
                var proxy = GlobalFormObjects.Proxy();
                if (!string.IsNullOrEmpty(proxy?.Login))
                {
                    callback.Continue(proxy.Login, proxy.Password);
                    return true;
                }

                return false;
            }

            return false;
        }
    }
}
