// Stands in for CefSharp's browser, frame, request and handler interfaces, as far as the client implements or
// calls them.
using System;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IWebBrowser : IDisposable
    {
        string Address { get; }
        bool CanGoBack { get; }
        bool CanGoForward { get; }
        bool IsLoading { get; }
        IJavascriptObjectRepository JavascriptObjectRepository { get; }
        void LoadUrl(string url);
        Task<LoadUrlAsyncResponse> LoadUrlAsync(string url);
        IBrowser GetBrowser();
    }

    public interface IBrowser
    {
        bool CanGoBack { get; }
        bool CanGoForward { get; }
        void GoBack();
        void GoForward();
        void Reload(bool ignoreCache = false);
        void CloseBrowser(bool forceClose);
    }

    public interface IFrame
    {
        string Url { get; }
    }

    public interface IRequest
    {
        string Url { get; }
    }

    public interface IRequestCallback : IDisposable
    {
    }

    public interface IAuthCallback : IDisposable
    {
        void Continue(string username, string password);
        void Cancel();
    }

    public interface IPopupFeatures
    {
    }

    public interface IWindowInfo
    {
    }

    public interface IBrowserSettings
    {
    }

    public interface IBrowserProcessHandler
    {
    }

    /// <summary>.NET objects that page scripts may call, by name.</summary>
    public interface IJavascriptObjectRepository
    {
        void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null);
        bool IsBound(string name);
        bool UnRegister(string name);
    }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName,
            WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo,
            IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    public interface IRequestHandler
    {
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
            bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);

        bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port,
            string realm, string scheme, IAuthCallback callback);
    }

    public interface IResourceRequestHandler
    {
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
            IRequestCallback callback);
    }

    public interface IContextMenuParams
    {
        string LinkUrl { get; }
        string SelectionText { get; }
        bool IsEditable { get; }
    }

    public interface IMenuModel
    {
        bool Clear();
        bool AddItem(CefMenuCommand commandId, string label);
    }

    public interface IRunContextMenuCallback : IDisposable
    {
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters,
            CefMenuCommand commandId, CefEventFlags eventFlags);

        void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);

        bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model,
            IRunContextMenuCallback callback);
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode,
            CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);

        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode,
            CefEventFlags modifiers, bool isSystemKey);
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Cancel();
    }

    public interface IDownloadHandler
    {
        bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod);

        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);

        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    /// <summary>Browser calls made through the IWebBrowser interface.</summary>
    public static class WebBrowserExtensions
    {
        /// <summary>Sets the zoom level (0 is 100%).</summary>
        public static void SetZoomLevel(this IWebBrowser browser, double zoomLevel)
        {
            // Here the zoom level is only stored on the stub ChromiumWebBrowser, and any other
            // IWebBrowser ignores it; in CefSharp the call goes to the browser host and actually
            // rescales the page.
            if (browser is WinForms.ChromiumWebBrowser control)
                control.ZoomLevel = zoomLevel;
        }

        /// <summary>Runs a script in the page; with no page engine in this stand-in the script is not run.</summary>
        public static void ExecuteScriptAsync(this IWebBrowser browser, string script)
        {
        }

        /// <summary>Opens the developer tools; there are none in this stand-in.</summary>
        public static void ShowDevTools(this IWebBrowser browser)
        {
        }
    }
}
