/*
 * Handles downloads by asking the user for a file path and fetching the file with FileDownloader
 * instead of letting CEF write it. CanDownload accepts every request, and the CEF callback is
 * never continued, so CEF's own download does not proceed.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using CefSharp;

    public class LinuxCefDownloadHandler : IDownloadHandler
    {
        private FileDownloader.FileDownloader _fileDownloader = new FileDownloader.FileDownloader();

        public bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
        {
            return true;
        }

        public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            OnBeforeDownload(downloadItem);
        }

        public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
        }

        private void OnBeforeDownload(DownloadItem downloadItem)
        {
            var ext = Path.GetExtension(downloadItem.SuggestedFileName);
            using (var saveFileDialog1 = new SaveFileDialog())
            {
                // With a suggested name report.xlsx the filter becomes "Office files
                // (*.xlsx)|*.xlsx" plus an All files entry, and the first entry is preselected.
                saveFileDialog1.Filter = $"Office files (*{ext})|*{ext}|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FileName = downloadItem.SuggestedFileName;
                // Cancelling the dialog downloads nothing.
                if(saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The file is requested again from OriginalUrl with MaxAttempts set to 3; the
                    // call is not awaited, so the dialog closes while the download runs.
                    _fileDownloader.MaxAttempts = 3;
                    _fileDownloader.DownloadFileAsync(new Uri(downloadItem.OriginalUrl), saveFileDialog1.FileName);
                }
                    
            }
        }
    }
}
