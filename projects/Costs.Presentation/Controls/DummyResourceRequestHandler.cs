/*
 * Resource handler that cancels every request it is attached to; CostsCefRequestHandler attaches
 * it to .doubleclick.net hosts.
 */
namespace Costs.Presentation.Controls
{
    using CefSharp;
    using CefSharp.Handler;

    class DummyResourceRequestHandler : ResourceRequestHandler
    {
        protected override CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            return CefReturnValue.Cancel;
        }
    }
}
