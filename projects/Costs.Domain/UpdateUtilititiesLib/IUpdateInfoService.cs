using System;
using Costs.ServerData;
using Mirivex.Clr;

namespace Costs.UpdateUtilititiesLib
{
	public interface IUpdateInfoService
	{
		/// <summary>
		/// очищает информацию об уже скачанной версии
		/// </summary>
		void ClearDownloadedVersion();

		DownloadedUpdateInfo? GetDownloadedVersion();

		void SetDownloadedVersion(string version, DateTimeOffset time, SimpleDate releaseDate, string filePath, string sha1, string commit);

	}

}
