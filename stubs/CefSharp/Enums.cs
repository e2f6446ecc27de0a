// Stands in for CefSharp's enums and small value types used by the client's browser handlers.
using System;

namespace CefSharp
{
    /// <summary>Network error codes reported with a failed load (Chromium's numbering).</summary>
    public enum CefErrorCode
    {
        None = 0,
        Failed = -2,
        Aborted = -3,
        InvalidUrl = -300
    }

    /// <summary>Context menu command ids; custom commands use their own numbers.</summary>
    public enum CefMenuCommand
    {
        NotFound = -1,
        Copy = 110,
        Paste = 112
    }

    public enum KeyType
    {
        RawKeyDown,
        KeyDown,
        KeyUp,
        Char
    }

    [Flags]
    public enum CefEventFlags
    {
        None = 0,
        ShiftDown = 1 << 1,
        ControlDown = 1 << 2,
        AltDown = 1 << 3
    }

    public enum WindowOpenDisposition
    {
        Unknown,
        CurrentTab,
        NewForegroundTab,
        NewBackgroundTab,
        NewPopup,
        NewWindow
    }

    /// <summary>What happens to a resource request.</summary>
    public enum CefReturnValue
    {
        Cancel = 0,
        Continue = 1,
        ContinueAsync = 2
    }

    public enum LogSeverity
    {
        Default = 0,
        Verbose = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
        Disable = 99
    }

    /// <summary>How bound .NET objects are handed to page scripts.</summary>
    public class BindingOptions
    {
        /// <summary>
        /// Holds one shared instance with no binder configured, whereas CefSharp's DefaultBinder
        /// returns options carrying its default binder.
        /// </summary>
        public static BindingOptions DefaultBinder { get; } = new BindingOptions();
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(IWebBrowser browser, string address)
        {
            Browser = browser;
            Address = address;
        }

        public IWebBrowser Browser { get; }
        public string Address { get; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(IBrowser browser, bool canGoBack, bool canGoForward, bool isLoading)
        {
            Browser = browser;
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }

        public IBrowser Browser { get; }
        public bool CanGoBack { get; }
        public bool CanGoForward { get; }
        public bool IsLoading { get; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(IBrowser browser, IFrame frame, CefErrorCode errorCode, string errorText, string failedUrl)
        {
            Browser = browser;
            Frame = frame;
            ErrorCode = errorCode;
            ErrorText = errorText;
            FailedUrl = failedUrl;
        }

        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public CefErrorCode ErrorCode { get; }
        public string ErrorText { get; }
        public string FailedUrl { get; }
    }

    /// <summary>The outcome of LoadUrlAsync.</summary>
    public class LoadUrlAsyncResponse
    {
        public LoadUrlAsyncResponse(CefErrorCode errorCode, int httpStatusCode)
        {
            ErrorCode = errorCode;
            HttpStatusCode = httpStatusCode;
        }

        public CefErrorCode ErrorCode { get; }
        public int HttpStatusCode { get; }
        /// <summary>
        /// Checks only the error code, so a load with no error but HTTP status 404 counts as a
        /// success here; CefSharp's Success also requires the status code to be 200.
        /// </summary>
        public bool Success => ErrorCode == CefErrorCode.None;
    }

    /// <summary>A download the page starts.</summary>
    public class DownloadItem
    {
        public string Url { get; set; }
        public string OriginalUrl { get; set; }
        public string SuggestedFileName { get; set; }
        public string FullPath { get; set; }
        public bool IsComplete { get; set; }
    }
}
