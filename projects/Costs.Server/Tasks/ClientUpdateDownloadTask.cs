/*
 * Downloads the client update installers for version 26.9.2 once per process and then removes
 * older installers. Work is gated by a maintenance setting and by two static fields that all
 * instances share: a done flag and a next-attempt time. The update item is looked up with the
 * license INN. A missing license delays the next try by an hour. The download is attempted up to
 * four times with 10-minute pauses, and if all attempts fail the next try is put off by 12 hours.
 */
using System;
using System.Linq;
using Costs.BackupManager.Core;
using Costs.Domain;
using Costs.NetUtils;
using Costs.Server.BackendServices;
using Costs.Server.Core.BackendServices;
using Costs.Server.ExceptionUtilities;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using IDateTimeSource = Mirivex.Clr.IDateTimeSource;
using Costs.DbConnectivity;
using Costs.Eis.Scheme;
using Costs.Server.ExternalConfigs;
using Costs.Statistic;

namespace Costs.Server.Tasks
{
  class ClientUpdateDownloadTask
  {
    private readonly ILog _logger;
    private readonly ILicenseGuardService _licenseGuardService;
    private readonly IDateTimeSource _dateTimeSource;
    private readonly LinuxClientsInfoServerVarsService _linuxClientsInfoServerVarsService;
    private readonly MaintenanceSettingsManager _maintenanceSettingsManager;
    private readonly UpdatesInfoExternalService _updatesInfoExternalService;
    private readonly IUpdateDownloader _downloader;

    private readonly InstallersCleaner _installersCleaner;

    public ClientUpdateDownloadTask(ILog logger,
      ICostsServerOptions serverOptions,
      ILicenseGuardService licenseGuardService,
      IDateTimeSource dateTimeSource,
      LinuxClientsInfoServerVarsService linuxClientsInfoServerVarsService,
      MaintenanceSettingsManager maintenanceSettingsManager,
      IUpdateInfoService updateInfoService,
      IUpdateDownloader downloader)
      {
      _logger = logger;
      _licenseGuardService = licenseGuardService;
      _dateTimeSource = dateTimeSource;
      _linuxClientsInfoServerVarsService = linuxClientsInfoServerVarsService;
      _maintenanceSettingsManager = maintenanceSettingsManager;
      _updatesInfoExternalService = new UpdatesInfoExternalService(serverOptions.UpdateInfoServerURLCosts);
      _downloader = downloader;
      _installersCleaner = new InstallersCleaner(logger, ApplicationsConstants.CostsPaths.UpdateInstallersDir);
      }


    /// <summary>
    /// The maintenance switch is checked before the done flag, so its message is logged on every
    /// call while downloads are disabled.
    /// </summary>
    public void Work()
      {
      if (_maintenanceSettingsManager.ReadSettings().StopUpdateInstallersClientDownload)
        {
        _logger.Info("Скачивание обновления клиентов на текущую версию выключено");
        return;
        }

      // A null _nextAttemptTime compares as false, so the first call goes ahead.
      if (_done || _nextAttemptTime > _dateTimeSource.GetDateTime())
        {
        return;
        }

      _nextAttemptTime = null;
      // GetGuard itself is not null-checked, but a missing license info, license or INN all lead
      // to a retry one hour later.
      string license = _licenseGuardService.GetGuard().LicenseInfo?.License?.ИНН;
      if (license == null)
        {
        _nextAttemptTime = _dateTimeSource.GetDateTime().AddHours(1);
        return;
        }

      var ui = _updatesInfoExternalService.GetUpdateItems(license).FirstOrDefault(x => x.VersionString == "26.9.2");

      // No retry delay is set here, so the next Work call queries the update service again
      // straight away.
      if (ui == null)
        {
        _logger.Error("Не найден UpdateItem для версии {0}", "26.9.2");
        return;
        }

      _logger.Info("найдена информация об обновлении клиента до версии {0}", "26.9.2");
      int i = 0;
      UpdateDownloadResult success_generateurl;
      // The counter is incremented after each call. Trace: attempts 1 to 3 fail and each one
      // sleeps 10 minutes; attempt 4 fails, i becomes 4 > 3 and the task gives up. That blocks the
      // calling thread for up to 30 minutes.
      while (true)
        {
        success_generateurl = _downloader.DownloadClients(ui, _linuxClientsInfoServerVarsService.GetExist(), "9420f1");
        i++;
        if (success_generateurl.Success)
          break;
        if (i > 3)
          {
          _logger.Error("Закончились попытки скачать clientupdate");
          _nextAttemptTime = _dateTimeSource.GetDateTime().AddHours(12);
          return;
          }

        _logger.Debug("Подождем немного. Сделано попыток скачать файл: {0}", i);
        System.Threading.Thread.Sleep(TimeSpan.FromMinutes(10));
        }

      if (success_generateurl.ClientUpdateWinExists || success_generateurl.ClientUpdateLinuxExists)
      {
          _logger.Info("Загружены инсталляторы обновления клиента");
      }
      else
      {
          _logger.Info("Нет инсталляторов обновления клиента");
      }
      // Set whether or not any installer was present, so later calls return at once for the rest
      // of the process.
      _done = true;
      ClearOldInstallers(ui);
      }

    /// <summary>
    /// Cleanup errors are logged only and do not undo _done.
    /// </summary>
    private void ClearOldInstallers(UpdateItem ui)
      {
      try
        {
        _installersCleaner.ClearOlderThen(ui.Version);
        }
      catch (Exception exc)
        {
        _logger.Error("Очистка {0}", exc);
        }
      }


    /// <summary>
    /// Static, so every instance in the process shares them; nothing synchronizes access to them.
    /// </summary>
    private static bool _done;
    private static DateTime? _nextAttemptTime;
    }
  }
