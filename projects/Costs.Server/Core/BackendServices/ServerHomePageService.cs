/*
 * Builds the plain-text status page of the application server from shared state, options,
 * connections, downloaded-update data and maintenance settings. GetText writes the general lines
 * into one StringBuilder, then calls AppendUpdateInfo and then AppendMaintenanceInfo on the same
 * builder, and returns the text. Every source is read at call time, and this class caches nothing,
 * so each request reflects current values.
 */
using System.Text;
using ApplicationsConstants;
using Costs.ClientApi.Core;
using Costs.DbConnectivity;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.Server.Core.BackendServices
{
    public class ServerHomePageService
    {
        private readonly ServerStateInfo _serverStateInfo;
        private readonly UpdateCoordinatorService _updateCoordinatorService;        
        private ILog _logger;
        private readonly IUsersKeeper _usersKeeper;
        private readonly IUpdateInfoService _updateInfoService;
        private readonly MaintenanceSettingsManager _maintenanceSettingsManager;
        private readonly ICostsServerOptions _serverOptions;

        public ServerHomePageService(ILog logger,
            ServerStateInfo serverStateInfo, UpdateCoordinatorService updateCoordinatorService, 
            IUsersKeeper usersKeeper,
            IUpdateInfoService updateInfoService,
            MaintenanceSettingsManager maintenanceSettingsManager,
            ICostsServerOptions serverOptions)
        {
            _serverStateInfo = serverStateInfo;
            _logger = logger;
            _updateCoordinatorService = updateCoordinatorService;
            _usersKeeper = usersKeeper;
            _updateInfoService = updateInfoService;
            _maintenanceSettingsManager = maintenanceSettingsManager;
            _serverOptions = serverOptions;
        }

        public string GetText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Сервер приложения Эконом-Эксперт");
            sb.AppendLine();
            sb.AppendLine($"Сервер расчитан для работы в {(_serverStateInfo.Linux ? "Linux" : "Windows")}");
            sb.AppendLine($"Версия: {VersionInfo.VersionInfo.Version} commit: {VersionInfo.VersionInfo.CommitHash}");
            sb.AppendLine();
            sb.AppendLine($"Состояние сервера: {_serverStateInfo.ServiceState.GetDotnetDescription()}");
            // The readiness percentage is shown only while the server is in the Initialization
            // state; other states print no progress line.
            if (_serverStateInfo.ServiceState == ServiceState.Initialization) {
                sb.AppendLine($"Процент готовности: {_serverStateInfo.StateProgressPercent}");
            }
            sb.AppendLine($"Версия базы данных: {_serverStateInfo.DBVersion}");
            // Times use the round-trip "o" format after conversion to local time, so the offset
            // appears in the text.
            sb.AppendLine($"Время запуска сервера: {_serverStateInfo.StartTime.ToLocalTime():o}");
            // When no installation time is recorded, the null-conditional yields null and the line
            // ends right after the colon.
            sb.AppendLine($"Время последней инсталляции сервера: {_serverStateInfo.ServerCompletedInstallationTime?.ToLocalTime():o}");
            sb.AppendLine($"Текущее время: {System.DateTimeOffset.Now.ToLocalTime():o}");

            // The test line appears only when StopUpdatesAt is set; the value is printed as
            // configured, without the exact-format parsing that UpdateCoordinatorService applies.
            if (!string.IsNullOrEmpty(_serverOptions.StopUpdatesAt))
            {
                sb.AppendLine($"[Тестирование] Остановить обновления сервера в: {_serverOptions.StopUpdatesAt}");
            }
            sb.AppendLine($"Подключено пользователей: {_usersKeeper.GetConnections().Count}");
            sb.AppendLine();
            AppendUpdateInfo(sb);
            sb.AppendLine();
            AppendMaintenanceInfo(sb);

            return sb.ToString();
        }

        /// <summary>
        /// Adds one line for each maintenance flag that is set, independently of the others; null
        /// settings add nothing, so the page then ends after the update section.
        /// </summary>
        private void AppendMaintenanceInfo(StringBuilder sb)
        {
            var settings = this._maintenanceSettingsManager.ReadSettings();
            if (settings == null)
            {
                return;
            }

            if (settings.StopApplicationUpdater)
            {
                sb.AppendLine($"Обновление сервера приостановлено в настройках обслуживания");
            }

            if (settings.StopAutoEisImport)
            {
                sb.AppendLine($"Автозагрузка закупок выключена полностью в настройках обслуживания");
            }

            if (settings.StopCacheUpdater)
            {
                sb.AppendLine($"Обновление кэша закупки выключено в настройках обслуживания");
            }

            if (settings.StopUpdateInstallersClientDownload)
            {
                sb.AppendLine($"Загрузка обновления клиента на текущую версию выключена в настройках обслуживания");
            }

            if (settings.StopUpdateInstallersServerDownload)
            {
                sb.AppendLine($"Загрузка обновления сервера на более позднюю версию выключена в настройках обслуживания");
            }
        }

        private void AppendUpdateInfo(StringBuilder sb)
        {
            // With no downloaded record this method appends nothing; a record whose fields are
            // empty is still non-null, so its lines are still printed.
            var downloaded = _updateInfoService.GetDownloadedVersion();
            if (downloaded != null)
            {
                sb.AppendLine($"Скачено обновление {downloaded.Value.DownloadedVersion}");
                sb.AppendLine($"commit: {downloaded.Value.Commit}");
                sb.AppendLine($"DownloadTime: {downloaded.Value.DownloadTime.ToLocalTime():o}");
                sb.AppendLine($"FileTime: {downloaded.Value.FileTime:o}");
                sb.AppendLine($"FileName: {downloaded.Value.FileName}");
                sb.AppendLine($"ReleaseDate: {downloaded.Value.ReleaseDate}");
                sb.AppendLine($"Sha1: {downloaded.Value.Sha1}");
                // This line only points to CostsPaths.UpdateInstallersDir for a manual SHA1 check;
                // nothing is computed here.
                sb.AppendLine($"Для справки: посчитать SHA1 можно так: certutil -hashfile файл SHA1.  Файлы инсталляторов находятся в директории: {CostsPaths.UpdateInstallersDir}");

                // UpdateUtilities.CheckFile judges the file against the recorded info; the failure
                // message covers a file that is invalid, deleted or different from the one
                // downloaded.
                if (UpdateUtilities.CheckFile(downloaded.Value))
                {
                    sb.AppendLine($"Файл на месте");
                }
                else
                {
                    sb.AppendLine($"Файл обновления скачан но невалидный или удален или не тот что скачан!");
                }

                // The permission shown comes from UpdateCoordinatorService, which reads the
                // downloaded record again and applies its own file check and timing rules, so it
                // reflects conditions at the moment of the request.
                var serverUpdateInfoResponse = _updateCoordinatorService.GetServerUpdateInfo();
                if (serverUpdateInfoResponse.CanUpdate)
                {
                    sb.AppendLine($"Обновление разрешено на версию {serverUpdateInfoResponse.DownloadedVersion}");
                }
                else
                {
                    sb.AppendLine($"Обновление не разрешено");
                }
            }
        }
    }
}
