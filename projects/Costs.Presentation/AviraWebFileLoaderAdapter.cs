/*
 * Adapts a FileDownloader.FileDownloader to the IWebFileLoader contract. StartLoading builds a
 * fresh downloader allowing three attempts, points it at a new temporary file and starts an
 * asynchronous download. The downloader's progress is re-raised as a whole-number percentage
 * through DownloadProgressChanged. Its completion is re-raised through LoadingComplete, with a
 * null error on success or a generic exception on failure. CancelLoading and GetLoadedFilePath act
 * on the downloader and path from the latest StartLoading call, so StartLoading must come first.
 */
using System;
using System.ComponentModel;
using FileDownloader;
using IO = System.IO;
using Costs.Infrastructure;
using Mirivex.Clr;

namespace Costs.Presentation {

	public class AviraWebFileLoaderAdapter: IWebFileLoader {
		public event Action<AsyncCompletedEventArgs> LoadingComplete;
		public event Action<ProgressChangedEventArgs> DownloadProgressChanged;
		public AviraWebFileLoaderAdapter(ILog logger) {
			this.logger = logger ?? new DummyLogger();
		}
		private ILog logger;
		private string dowloadDestinationPath;
		private FileDownloader.FileDownloader fileDownloader;

		public bool LoadingCanceled { get; private set; }
		

		public void CancelLoading() {
			fileDownloader.CancelDownloadAsync();
			LoadingCanceled = true;
		}

		public string GetLoadedFilePath() {
			return dowloadDestinationPath;
		}

		public void StartLoading(string url) {
			LoadingCanceled = false;
			fileDownloader = new FileDownloader.FileDownloader();
			fileDownloader.MaxAttempts = 3;
			fileDownloader.DownloadFileCompleted += DownloadFileCompleted;
			fileDownloader.DownloadProgressChanged += OnDownloadProgressChanged;
			// GetTempFileName creates an empty file and returns its path; the download fills that
			// file, and GetLoadedFilePath returns the same path.
			dowloadDestinationPath = IO.Path.GetTempFileName();
			fileDownloader.DownloadFileAsync(new Uri(url), dowloadDestinationPath);
		}

		private void OnDownloadProgressChanged(object sender, DownloadFileProgressChangedArgs args) {
			if (DownloadProgressChanged != null) {
				// The percentage truncates toward zero: 512 of 2048 bytes gives 0.25 * 100 = 25.
				DownloadProgressChanged(new ProgressChangedEventArgs(
					(int) (((double) args.BytesReceived/(double) args.TotalBytesToReceive)*100),
					null));
			}
		}

		private void DownloadFileCompleted(object sender, DownloadFileCompletedArgs eventArgs) {
			// Only the Succeeded and Failed states raise LoadingComplete; any other completion
			// state raises nothing.
			if (eventArgs.State == CompletedState.Succeeded) {
				LoadingComplete(new AsyncCompletedEventArgs(null, false, null));
			}
			else if (eventArgs.State == CompletedState.Failed)
			{
				LoadingComplete(new AsyncCompletedEventArgs(new Exception("Download failed"), false, null));
			}
		}
	}
}
