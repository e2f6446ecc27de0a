/*
 * Checks whether the newest server update this license may install is already downloaded, and
 * downloads it if not. Work reads the maintenance flag and the license ИНН, fetches the update
 * list from the external update-info service, and picks the last allowed version.
 * AlreadyDownloaded compares that version with the record kept by the update-info service, checks
 * the stored file and compares the commit hash. After a successful download, Work writes a new
 * record, and later runs compare against it.
 */
using System;

using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Infrastructure.Настройки;
using Costs.Server.BackendServices;
using Costs.Server.Core.BackendServices;
using Costs.ServerData;
using Costs.UpdateUtilititiesLib;
using Costs.DbConnectivity;

using Mirivex.Clr;
using SimpleDate = Mirivex.Clr.SimpleDate;


namespace Costs.Server.Tasks
{
	// Цель: при установке режима обновления версии сервера проверить если файлы обновления последней версии сервера скачаны, если нет то скачать
	class ServerUpdateDownloadTask
	{
		public ServerUpdateDownloadTask(
			ILog logger,
			ICostsServerOptions serverOptions,
			ILicenseGuardService licenseGuardService,
			LinuxClientsInfoServerVarsService linuxClientsInfoServerVarsService,
			IUpdateInfoService updateInfoService,
			MaintenanceSettingsManager maintenanceSettingsManager,
			IUpdateDownloader updateDownloader,
			IDateTimeSource dateTimeSource, 
			IModuleSettings moduleSettings)
		{
			_logger = logger;
			_licenseGuardService = licenseGuardService;
			_linuxClientsInfoServerVarsService = linuxClientsInfoServerVarsService;
			_updateInfoService = updateInfoService;
			_maintenanceSettingsManager = maintenanceSettingsManager;
			// The update-info URL is taken from the server options once, at construction, and the
			// external service is built here rather than injected.
			_updatesInfoExternalService = new UpdatesInfoExternalService(serverOptions.UpdateInfoServerURLCosts);
			_updateDownloader = updateDownloader;
			_dateTimeSource = dateTimeSource;
			_moduleSettings = moduleSettings;
		}

		readonly ILog _logger;
		readonly ILicenseGuardService _licenseGuardService;
		readonly LinuxClientsInfoServerVarsService _linuxClientsInfoServerVarsService;
		readonly IUpdateInfoService _updateInfoService;
		readonly MaintenanceSettingsManager _maintenanceSettingsManager;
		readonly UpdatesInfoExternalService _updatesInfoExternalService;
		readonly IUpdateDownloader _updateDownloader;
		readonly IDateTimeSource _dateTimeSource;
		readonly IModuleSettings _moduleSettings;

		public void Work()
		{
			// The maintenance settings are read at the start of every run, before any license or
			// network access, so the flag can stop downloads between runs.
			if (_maintenanceSettingsManager.ReadSettings().StopUpdateInstallersServerDownload)
			{
				_logger.Info("Скачивание обновления сервера выключено");
				return;
			}

			// The null-conditional chain means a guard with no LicenseInfo or no License ends the
			// run here, the same way a license without an ИНН does.
			var license = _licenseGuardService.GetGuard().LicenseInfo?.License;
			if (license?.ИНН == null)
			{
				_logger.Error("Нет ИНН в лицензии");
				return;
			}

			UpdateInfo updateInfo;

			// A failure reading the update list only logs and returns, and the recorded downloaded
			// version is left as it was.
			try
			{
				updateInfo = _updatesInfoExternalService.GetUpdateInfo(license.ИНН);
			}
			catch (Exception exc)
			{
				_logger.Error("Не удалось прочесть информацию об обновлениях с сервера обновлений {0}", exc);
				return;
			}

			// The choice depends on the module's EAP setting and the license's update expiration
			// date; null means no version in the list is allowed.
			var item = UpdateUtilities.GetLastAllowedVersion(_moduleSettings.EAP, license.UpdateExpirationDateNotNull, updateInfo.Items);
			if (item == null)
			{
				_logger.Error("Нет доступных для обновления версий");
				// The stored record is cleared, so a version downloaded earlier is no longer
				// reported once no version is allowed.
				_updateInfoService.ClearDownloadedVersion();
				return;
			}

			if (AlreadyDownloaded(item))
			{
				_logger.Debug("Инсталляторы для обновления на версию {0} ({1}) уже загружены", item.VersionString, item.Changelog);
				return;
			}

			_logger.Info("Скачиваем обновление сервера до версии {0} ({1})", item.VersionString, item.Changelog);

			// The result of GetExist on the Linux clients service is passed along with the chosen
			// item.
			var downloadResult = _updateDownloader.DownloadUpdate(item, _linuxClientsInfoServerVarsService.GetExist());

			if (!downloadResult.Success)
			{
				_logger.Error("Не удалось скачать обновление сервера до {0}", item.VersionString);
				return;
			}

			// A successful download is not enough: the server installer file must also be present
			// before anything is recorded.
			if (!downloadResult.ServerUpdateDownloaded)
			{
				_logger.Error("Отсутствует файл для обновления сервера до {0}", item.VersionString);
				return;
			}

			// The commit hash stored here is the value AlreadyDownloaded later compares with the
			// remote hash.
			_updateInfoService.SetDownloadedVersion(
				item.VersionString,
				_dateTimeSource.GetDateTimeOffset(),
				new SimpleDate(item.Date),
				downloadResult.ServerUpdateDownloadedFile,
				downloadResult.ServerUpdateDownloadedFileSha1,
				downloadResult.CommitHash
				);

			_logger.Debug(" Скачан файл {0}", downloadResult.ServerUpdateDownloadedFile);

			// Client installers are only logged; only the server file, its SHA-1 and the commit
			// hash go into the stored record.
			if (downloadResult.ClientUpdateLinuxDownloaded)
				_logger.Debug(" Скачан файл {0}", downloadResult.ClientUpdateLinuxDownloadedFile);

			if (downloadResult.ClientUpdateWinExists)
				_logger.Debug(" Скачан файл {0}", downloadResult.ClientUpdateWinDownloadedFile);
		}


		/// <summary>
		/// Returns true only when three checks pass in this order: the stored version equals the
		/// candidate, the stored file passes CheckFile, and the remote commit hash equals the
		/// stored commit. The remote call is made only after the cheaper local checks pass.
		/// </summary>
		bool AlreadyDownloaded(UpdateItem updateItem)
		{
			var downloadedVersion = _updateInfoService.GetDownloadedVersion();
			if (downloadedVersion is null)
			{
				return false;
			}

			if (downloadedVersion.Value.DownloadedVersion != updateItem.VersionString || !UpdateUtilities.CheckFile(downloadedVersion.Value))
			{
				return false;
			}

			var remoteHash = _updateDownloader.GetRemoteVersionInfo(updateItem);
			// If GetRemoteVersionInfo returns null, the compared hash is null, so the item counts
			// as not downloaded unless the stored commit is null too.
			if (remoteHash?.CommitHash != downloadedVersion.Value.Commit)
			{
				return false;
			}

			return true;
		}

	}
}
