/*
 * Fetches the installers for the one client version in ClientVersion, then deletes older
 * installers. Work is meant to be called repeatedly: the static _done flag and _nextAttemptTime
 * are shared by every instance, so after one success all later calls return at once, and after a
 * failure calls return until the stored retry time passes. Data moves from the license INN to the
 * external service's update list, to the matching UpdateItem, through UpdateDownloader with
 * retries, and on to InstallersCleaner.
 */
using Costs.Server.BackendServices;
using Costs.Server.Core.BackendServices;
using System;
using System.Linq;
using System.Threading;
using ApplicationsConstants;
using Mirivex.Clr;
using Costs.UpdateUtilititiesLib;
using Costs.Domain;

namespace Costs.Server.Tasks
{
    /// <summary>
    /// Задача по загрузке новой версии клиента
    /// </summary>
    internal class ClientUpdatesTask 
    {
        private const string ClientVersion = "25.7.1";

        private readonly ILog _logger;
        private readonly ILicenseGuardService _licenseGuardService;
        private readonly IDateTimeSource _dateTimeSource;
        private readonly LinuxClientsInfoServerVarsService _linuxClientsInfoServerVarsService;
        private readonly UpdatesInfoExternalService _updatesInfoExternalService;
        private readonly UpdateDownloader _downloader;
        private readonly InstallersCleaner _installersCleaner;
        /// <summary>
        /// Static, so the once-only guard and the retry time hold across all instances of the task.
        /// </summary>
        private static bool _done = false;
        private static DateTime? _nextAttemptTime = null;

        public ClientUpdatesTask(ILog logger,
            ICostsServerOptions serverOptions,
            ILicenseGuardService licenseGuardService,
            IDateTimeSource dateTimeSource,
            LinuxClientsInfoServerVarsService linuxClientsInfoServerVarsService,
            ServerSettingsServerVarsService serverSettingsServerVarsService)
        {
            _logger = logger;
            _licenseGuardService = licenseGuardService;
            _dateTimeSource = dateTimeSource;
            _linuxClientsInfoServerVarsService = linuxClientsInfoServerVarsService;
            _updatesInfoExternalService = new UpdatesInfoExternalService(serverOptions.UpdateInfoServerURLCosts, serverSettingsServerVarsService.GetEAP());
            _downloader = new UpdateDownloader(logger, CostsPaths.UpdateInstallersDir, true);
            _installersCleaner = new InstallersCleaner(logger, CostsPaths.UpdateInstallersDir);
        }

        public void Work()
        {
            // An unset retry time means no wait; a set one blocks calls until the clock passes it.
            if (_done || ((_nextAttemptTime != null) && (_nextAttemptTime > _dateTimeSource.GetDateTime())))
            {
                return;
            }

            _nextAttemptTime = null;

            var innString = _licenseGuardService.GetGuard().LicenseInfo?.License?.ИНН;
            if (innString == null)
            {
                // Without an INN in the license no update list can be requested, so the next
                // attempt is put off by one hour.
                _nextAttemptTime = _dateTimeSource.GetDateTime().AddHours(1);
                return;
            }
            // Only an exact string match on the version counts.
            var ui = _updatesInfoExternalService.GetUpdateItems(innString).FirstOrDefault(x => x.VersionString == ClientVersion);
            if (ui == null)
            {
                // No retry time is set here, so the next call queries the service again.
                _logger.Error("Не найден UpdateItem для версии {0}", ClientVersion);
                return;
            }

            _logger.Info("найдена информация об обновлении клиента до версии {0}", ClientVersion);

            int tryCount = 0;

            UpdateDownloadResult downloadResult;

            while (true)
            {
                downloadResult = _downloader.DownloadUpdate(ui, _linuxClientsInfoServerVarsService.GetExist());
                tryCount++;

                if (downloadResult.Success)
                {
                    break;
                }

                // The check follows the increment, so four downloads are tried with three
                // 10-minute sleeps between them, blocking the calling thread up to 30 minutes
                // before a 12-hour wait.
                if (tryCount > 3)
                {
                    _logger.Error("Закончились попытки скачать clientupdate");
                    _nextAttemptTime = _dateTimeSource.GetDateTime().AddHours(12);
                    return;
                }

                _logger.Debug("Подождем немного. Сделано попыток скачать файл: {0}", tryCount);
                Thread.Sleep(TimeSpan.FromMinutes(10));
            }

            if (downloadResult.ClientWinExists || downloadResult.ClientLinuxExists)
            {
                _logger.Info("Загружены инсталляторы обновления клиента");
            }
            else
            {
                _logger.Info("Нет инсталляторов обновления клиента");
            }

            // Set even when no installers were downloaded, so a successful result with nothing to
            // install still ends all future work.
            _done = true;

            ClearOldInstallers(ui);
        }

        private void ClearOldInstallers(UpdateItem ui)
        {
            try
            {
                // Errors are only logged; cleanup runs after _done is set, so it is never retried.
                _installersCleaner.ClearOlderThen(ui.Version);
            }
            catch (Exception ex)
            {
                _logger.Error("Очистка {0}", ex);
            }
        }
    }
}
