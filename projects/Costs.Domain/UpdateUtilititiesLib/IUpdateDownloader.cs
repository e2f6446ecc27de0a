using Costs.Domain;

namespace Costs.UpdateUtilititiesLib
{
	/// <summary>
	/// загружает обновления
	/// </summary>
	public interface IUpdateDownloader
	{
		/// <summary>
		/// скачивает обновление и клиенты
		/// </summary>
		UpdateDownloadResult DownloadUpdate(UpdateItem updateItem, bool linuxClientsExist);
		
		/// <summary>
		/// если обновление уже скачано, докачивает клиенты
		/// </summary>
		UpdateDownloadResult DownloadClients(UpdateItem updateItem, bool linuxClientsExist, string commit);

		UpdateVersionInfo GetRemoteVersionInfo(UpdateItem updateItem);
	}
}
