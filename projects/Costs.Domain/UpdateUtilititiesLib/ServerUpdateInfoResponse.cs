/*
 * Carries a downloaded version string and an update flag. Empty is one shared instance left at
 * null and false.
 */
namespace Costs.UpdateUtilititiesLib
{
	public class ServerUpdateInfoResponse
	{
		public static ServerUpdateInfoResponse Empty = new ServerUpdateInfoResponse();

		public string DownloadedVersion { get; set; }

		public bool CanUpdate { get; set; }
	}
}
