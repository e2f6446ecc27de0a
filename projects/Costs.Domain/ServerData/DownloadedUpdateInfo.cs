using Mirivex.Clr;
using System;

namespace Costs.ServerData
{
	/// <summary>
	/// Gets the information about the update currently downloaded.
	/// </summary>
	public struct DownloadedUpdateInfo
	{
		/// <summary>
		/// Gets the version of the downloaded update.
		/// </summary>
		public string DownloadedVersion;

		/// <summary>
		/// Gets the time the update has been downloaded.
		/// </summary>
		public DateTimeOffset DownloadTime;

		/// <summary>
		/// Gets the release date of the update.
		/// </summary>
		public SimpleDate ReleaseDate;

		/// <summary>
		/// Gets the SHA-1 hash of the update.
		/// </summary>
		public string Sha1;

		/// <summary>
		/// Gets the path to the update file.
		/// </summary>
		public string FileName;

		/// <summary>
		/// Gets the comparison time for the downloaded update.
		/// </summary>
		public DateTime FileTime;

		/// <summary>
		/// Gets the commit of the current release.
		/// </summary>
		public string Commit;
	}
}
