/*
 * Lets CEF perform every download, proposing the suggested file name on the user's desktop and
 * showing the save dialog so the user can change it.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.IO;

    using CefSharp;

    public class WindowsCefDownloadHandler : IDownloadHandler
    {
        public bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
        {
            return true;
        }

        /// <summary>
        /// Операция загрузки
        /// </summary>
        public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            // A disposed callback can no longer continue the download, so it is skipped.
            if (callback.IsDisposed) return;

            // The using block disposes the callback right after Continue hands the path to CEF.
            using (callback)
            {
                var fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), downloadItem.SuggestedFileName);
                callback.Continue(fileName, showDialog: true);
            }
        }

        public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
        }
    }
}
