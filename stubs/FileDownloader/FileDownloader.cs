// Stands in for the FileDownloader library: FileDownloader.FileDownloader fetches a URL to a file in the
// background over HttpClient, retrying up to MaxAttempts times, reporting progress and how it ended.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace FileDownloader
{
    public enum CompletedState
    {
        Succeeded,
        Failed,
        Canceled
    }

    public class DownloadFileCompletedArgs : EventArgs
    {
        public DownloadFileCompletedArgs(CompletedState state, Uri source, string fileName, Exception error)
        {
            State = state;
            Source = source;
            FileName = fileName;
            Error = error;
        }

        public CompletedState State { get; }
        public Uri Source { get; }
        public string FileName { get; }
        /// <summary>The last failure when the state is Failed.</summary>
        public Exception Error { get; }
    }

    public class DownloadFileProgressChangedArgs : EventArgs
    {
        public DownloadFileProgressChangedArgs(long bytesReceived, long totalBytesToReceive)
        {
            BytesReceived = bytesReceived;
            TotalBytesToReceive = totalBytesToReceive;
        }

        public long BytesReceived { get; }
        /// <summary>-1 when the server does not give the length.</summary>
        public long TotalBytesToReceive { get; }
    }

    public class FileDownloader
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        private CancellationTokenSource _cancel;

        /// <summary>How many times a download is tried before it fails (at least once).</summary>
        public int MaxAttempts { get; set; } = 1;

        /// <summary>The pause before a repeat attempt.</summary>
        public TimeSpan RetryDelay { get; set; } = TimeSpan.FromSeconds(2);

        /// <summary>Raised on the thread that started the download when it had a synchronisation context.</summary>
        public event EventHandler<DownloadFileCompletedArgs> DownloadFileCompleted;

        public event EventHandler<DownloadFileProgressChangedArgs> DownloadProgressChanged;

        /// <summary>Starts fetching the URL into the file and returns at once.</summary>
        public void DownloadFileAsync(Uri uri, string destinationPath)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            if (string.IsNullOrEmpty(destinationPath)) throw new ArgumentNullException(nameof(destinationPath));

            _cancel?.Cancel();
            var cancel = _cancel = new CancellationTokenSource();
            var context = SynchronizationContext.Current;
            Task.Run(() => Download(uri, destinationPath, context, cancel.Token));
        }

        /// <summary>Stops the download in progress; it completes as Canceled.</summary>
        public void CancelDownloadAsync()
        {
            _cancel?.Cancel();
        }

        private async Task Download(Uri uri, string path, SynchronizationContext context, CancellationToken token)
        {
            Exception lastError = null;
            var written = new bool[1];
            int attempts = Math.Max(1, MaxAttempts);
            for (int attempt = 1; attempt <= attempts; attempt++)
            {
                try
                {
                    await Fetch(uri, path, context, token, written).ConfigureAwait(false);
                    Raise(context, () => DownloadFileCompleted?.Invoke(this, new DownloadFileCompletedArgs(CompletedState.Succeeded, uri, path, null)));
                    return;
                }
                catch (Exception e) when (token.IsCancellationRequested)
                {
                    lastError = e;
                    break;
                }
                catch (Exception e)
                {
                    lastError = e;
                }

                if (attempt < attempts)
                {
                    try
                    {
                        await Task.Delay(RetryDelay, token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        break;
                    }
                }
            }

            if (written[0])
                TryDelete(path);
            var state = token.IsCancellationRequested ? CompletedState.Canceled : CompletedState.Failed;
            Raise(context, () => DownloadFileCompleted?.Invoke(this, new DownloadFileCompletedArgs(state, uri, path, lastError)));
        }

        private async Task Fetch(Uri uri, string path, SynchronizationContext context, CancellationToken token, bool[] written)
        {
            using (var response = await Client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                long total = response.Content.Headers.ContentLength ?? -1;
                using (var source = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                using (var target = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    written[0] = true;
                    var buffer = new byte[81920];
                    long received = 0;
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, read, token).ConfigureAwait(false);
                        received += read;
                        var progress = new DownloadFileProgressChangedArgs(received, total);
                        Raise(context, () => DownloadProgressChanged?.Invoke(this, progress));
                    }
                    if (total >= 0 && received != total)
                        throw new IOException($"Received {received} of {total} bytes");
                }
            }
        }

        private static void Raise(SynchronizationContext context, Action action)
        {
            if (context != null)
                context.Post(_ => action(), null);
            else
                action();
        }

        private static void TryDelete(string path)
        {
            try
            {
                if (File.Exists(path))
                    File.Delete(path);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}

namespace Avira.FileDownloader
{
    /// <summary>Placeholder: the client imports this namespace without using anything in it.</summary>
    internal static class Placeholder
    {
    }
}
