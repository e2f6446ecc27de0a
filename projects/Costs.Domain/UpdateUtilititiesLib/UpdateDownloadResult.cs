/*
 * Reports what UpdateDownloader found and saved: which client installers exist remotely, which
 * were downloaded and where, the server installer path and SHA1, and the commit. Success starts
 * true; only Failure and the downloader's catch paths set it false.
 */
namespace Costs.UpdateUtilititiesLib
{
	public class UpdateDownloadResult
	{
		public bool Success { get; set; } = true;

		public bool ClientUpdateWinExists { get; set; }

		public bool ClientUpdateLinuxExists { get; set; }

		public bool ClientOnly { get; set; }

		public bool ClientUpdateLinuxDownloaded { get; set; }

		public string ClientUpdateLinuxDownloadedFile { get; set; }

		public bool ClientUpdateWinDownloaded { get; set; }

		public string ClientUpdateWinDownloadedFile { get; set; }

		public bool ServerUpdateDownloaded { get; set; }

		public string ServerUpdateDownloadedFile { get; set; }

		public string ServerUpdateDownloadedFileSha1 { get; set; }

		public string CommitHash { get; set; }

		public static UpdateDownloadResult Failure()
		{
			return new UpdateDownloadResult { Success = false };
		}
	}
}
