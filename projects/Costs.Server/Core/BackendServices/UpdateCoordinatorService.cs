/*
 * Decides whether the server may update itself to the downloaded version. GetServerUpdateInfo
 * returns the empty response unless a downloaded version exists and its file passes
 * UpdateUtilities.CheckFile. Otherwise GetCanUpdateTo runs ordered checks: refusals first (older
 * version, same commit, test stop mark), then permissions (no clients, night hours, recent start,
 * day-old download), and a refusal if none of them applies.
 */
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ServerData;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using System;
using System.Globalization;

namespace Costs.Server.Core.BackendServices
{
    public class UpdateCoordinatorService
    {
        public UpdateCoordinatorService(ILicenseGuardService licenseGuardService, 
            IUsersKeeper usersKeeper, IDateTimeSource dateTimeSource,
            IServerStateService serverStateService, ILog log,
            UpdateInfoService updateInfoService,
            ICostsServerOptions serverOptions)
        {
            _licenseGuardService = licenseGuardService;
            _usersKeeper = usersKeeper;
            _dateTimeSource = dateTimeSource;
            _serverStateService = serverStateService;
            _log = log;
            _updateInfoService = updateInfoService;
            _serverOptions = serverOptions;
        }

        private readonly ILicenseGuardService _licenseGuardService;
        private readonly IUsersKeeper _usersKeeper;
        private readonly IDateTimeSource _dateTimeSource;
        private readonly IServerStateService _serverStateService;
        private readonly ILog _log;
        private readonly UpdateInfoService _updateInfoService;
        private readonly ICostsServerOptions _serverOptions;

        /// <summary>
        /// Получить информацию о состояни обновления сервера
        /// </summary>
        /// <returns></returns>
        public ServerUpdateInfoResponse GetServerUpdateInfo()
        {
            var downloaded = _updateInfoService.GetDownloadedVersion();
            // The null-conditional covers a missing record and the empty check covers a cleared
            // one, both before CheckFile touches the value.
            if (string.IsNullOrEmpty(downloaded?.DownloadedVersion) || !UpdateUtilities.CheckFile(downloaded.Value))
            {
                return ServerUpdateInfoResponse.Empty;
            }

            var dm = downloaded.Value;
            return new ServerUpdateInfoResponse
            {
                DownloadedVersion = dm.DownloadedVersion,
                CanUpdate = GetCanUpdateTo(dm.DownloadedVersion, VersionInfo.VersionInfo.Version, dm.DownloadTime.LocalDateTime, dm.Commit)
            };
        }

        private bool GetCanUpdateTo(string downloadedVersion, string currentVersion, DateTime downloadTime, string downloadedCommit)
        {
            if (string.IsNullOrEmpty(downloadedVersion))
                return false;

            var targetVersion = new Version(downloadedVersion);
            // SubstituteCurrentVersion replaces the running version in the comparison; like
            // downloadedVersion, it must parse as a System.Version or the constructor throws.
            var current = string.IsNullOrEmpty(_serverOptions.SubstituteCurrentVersion) ? new Version(currentVersion) : new Version(_serverOptions.SubstituteCurrentVersion);
            // Example: downloaded 2.3.1 against current 2.4.0 is refused; equal versions pass here
            // and fall through to the commit check.
            if (targetVersion < current)
            {
                _log.Debug("targetVersion < current ({0} < {1})", targetVersion, current);
                return false;
            }

            if (downloadedCommit == VersionInfo.VersionInfo.CommitHash && string.IsNullOrEmpty(_serverOptions.SubstituteCurrentVersion))
            {
                //Если скачанный коммит совпадает с текущим и нет подстановки версии, то не обновляемся.
                return false;
            }

            var current_state = _serverStateService.GetServerState();
            // StopUpdatesAt takes effect only when an installation completion time is recorded; a
            // value that fails the exact format is logged and ignored, and checking continues.
            if (!string.IsNullOrEmpty(_serverOptions.StopUpdatesAt))
            {
                if (current_state.ServerCompletedInstallationTime.HasValue)
                {
                    _log.Info("Режим тестирования обновления. StopUpdatesAt = {0:o}", current_state.ServerCompletedInstallationTime.Value);
                    if (DateTimeOffset.TryParseExact(_serverOptions.StopUpdatesAt, "yyyy-MM-dd HH:mm:ss",
                        CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTimeOffset resultCfg))
                    {
                        // Example: with a mark of 12:00 and installation completed at 12:30, the
                        // mark is not later than the installation, so updating stops in this test
                        // mode.
                        if (resultCfg <= current_state.ServerCompletedInstallationTime.Value)
                        {
                            _log.Info("Тестирование обновления остановлено. Обновление произошло после установленной отметки времени");
                            return false;
                        }
                    }
                    else
                    {
                        _log.Error("Строка для StopUpdatesAt в неверном формате. (yyyy-MM-dd HH:mm:ss)");
                    }
                }
            }

            // From here each rule permits the update; they are tried in order and the first match
            // wins.
            if (_usersKeeper.GetConnections().Count == 0)
            {
                _log.Info("Клиенты не активны. Обновление разрешено");
                return true;
            }

            var now = this._dateTimeSource.GetDateTime();
            // Hours 0 through 5 inclusive, that is 00:00 to 05:59 on the time source's clock,
            // count as night.
            if (now.Hour >= 0 && now.Hour <= 5)
            {
                _log.Info("Клиенты подключены, но должны в это время спать. Обновление разрешено");
                return true;
            }

            // Example: started at 10:00 UTC and asked at 10:10 UTC gives 10 minutes, under 15, so
            // the update is allowed despite connected clients.
            var delta = now.ToUniversalTime() - _serverStateService.GetServerState().StartTime;
            if (delta.TotalMinutes < 15)
            {
                _log.Info("Сервер запущен недавно. Обновление разрешено");
                return true;
            }

            // downloadTime is the local download time; downloaded at 09:00 and checked at 09:01
            // the next day gives a one-day mark of 09:00, which is earlier than now, so the update
            // proceeds.
            if (downloadTime.AddDays(1) < now)
            {
                _log.Info("Обновление ждет больше суток. Обновление разрешено");
                return true;
            }

            _log.Debug("В итоге обновление не разрешено");
            return false;
        }
    }
}
