/*
 * Contract for an asynchronous web file download: StartLoading begins the download, events report
 * progress and completion, CancelLoading stops it, and GetLoadedFilePath returns the local result.
 */
using System;
using System.ComponentModel;

namespace Costs.Infrastructure
{
    public interface IWebFileLoader
    {
        event Action<AsyncCompletedEventArgs> LoadingComplete;
        event Action<ProgressChangedEventArgs> DownloadProgressChanged;

        bool LoadingCanceled { get; }

        void StartLoading(string url);
        void CancelLoading();
        string GetLoadedFilePath();
    }
}
