/*
 * Makes database backups with Backuper in one of two ways. A local copy is made at most every 12
 * hours and kept. A cloud copy is made at most once a week, uploaded to the backup storage HTTP
 * service and then deleted. CreateLocalBackup checks the last local time, builds the backup and
 * stores the new time only after success. CreateBackupAndSendToCloud first asks AllowSend for
 * permission, then runs CreateBackup and SendToCloud, records the send time and always tries to
 * remove the temporary file. Both public methods log failures instead of rethrowing them.
 */
using System;
using System.IO;
using System.Net.Http;
using Costs.BackupManager.Core;
using Costs.Statistic;
using Costs.NetUtils;
using Costs.Server.BackendServices;
using Costs.Licensing;
using Costs.Server.Core;
using Costs.Server.Core.BackendServices;
using Costs.Настройки;
using HttpResponseMessageExtension = Costs.NetUtils.HttpResponseMessageExtension;
using Costs.DbConnectivity;
using Costs.KeyValueLib;
using Mirivex.Clr;

namespace Costs.Server.Tasks
  {
  public class BackupStorageService
    {
    /// <summary>
    /// Sent as the licType query parameter with every cloud upload.
    /// </summary>
    private const int ОплаченнаяЛицензия = 2;

    private readonly ILog  logger;
    private readonly ILicenseGuardService _licenseGuardService;
    private readonly ServerPersistentCloudBackupDataVarsService serverPersistentVarsService;
    private readonly ServerPersistentLocalBackupDataVarsService _localBackupDataVarsService;
    private readonly IНастройкиBackupStorageService настройки;
    private readonly IDateTimeSource _dateTimeSource;
    private readonly IKeyValueStorage _keyValueStorage;
    /// <summary>
    /// Created once with BackupStorageServiceUrl from the server options, so SendToCloud can post
    /// to a relative path under it.
    /// </summary>
    private HttpClient _httpClient;

    public BackupStorageService(ILog logger,
      ILicenseGuardService licenseGuardService,
      ServerPersistentCloudBackupDataVarsService serverPersistentVarsService,
      ServerPersistentLocalBackupDataVarsService localBackupDataVarsService,
      IНастройкиBackupStorageService настройки,
      ICostsServerOptions serverOptions,
      IDateTimeSource dateTimeSource,
      IKeyValueStorage keyValueStorage,
      IHttpClientFactory httpClientFactory
    )
      {
      this.logger = logger;
      _licenseGuardService = licenseGuardService;
      this.serverPersistentVarsService = serverPersistentVarsService;
      _localBackupDataVarsService = localBackupDataVarsService;
      this.настройки = настройки;
      _dateTimeSource = dateTimeSource;
      _keyValueStorage = keyValueStorage;
      _httpClient = httpClientFactory.CreateHttpClient(serverOptions.BackupStorageServiceUrl);
      }

    /// <summary>
    /// No stored time means no backup has been recorded yet, so one is made at once. The time is
    /// saved only after CreateBackup succeeds, so a failed attempt is retried on the next call
    /// rather than 12 hours later.
    /// </summary>
    public void CreateLocalBackup()
      {
      var lastLocalBackupTime = _localBackupDataVarsService.GetПоследнееСозданиеЛокальнойРезервнойКопии();
      if (lastLocalBackupTime != null)
        {
        // Example: last backup at 08:00 gives 20:00; a call at 19:00 is skipped, while a call at
        // 20:00 proceeds because the times are equal, not greater.
        var delta = lastLocalBackupTime.Value.AddHours(12);
        if (delta > _dateTimeSource.GetDateTime())
          {
          logger.Debug("Создание бэкапа не требуется по времени предыдущего бэкапа");
          return;
          }
        }

      try
        {
        var fileNameLocal = CreateBackup(docsIncluded: false, Backuper.Mode.HabitsAndServiceLogs);
        logger.Info($"Создан локальный бэкап(Документы исключены, История выгрузок включена). Имя: '{fileNameLocal}'");
        _localBackupDataVarsService.SetПоследнееСозданиеЛокальнойРезервнойКопии(_dateTimeSource.GetDateTime());
        }
      catch (Exception exc)
        {
        logger.Error($"Ошибка создания локального бэкапа: \r\n{exc}");
        }
      }

    /// <summary>
    /// Every refusal from AllowSend returns silently without a log entry. Any failure after
    /// permission is granted is logged, and the send time is not updated, so the next call tries
    /// again.
    /// </summary>
    public void CreateBackupAndSendToCloud()
      {
      string fileNameLocal = null;
      try
        {
        if (AllowSend() != SendPermission.Allow)
          return;

        fileNameLocal = CreateBackup(docsIncluded: false, mode: Backuper.Mode.NoInternal);
        logger.Info($"Создан бэкап для отправки в облако(Документы исключены, История выгрузок исключена). Имя: '{fileNameLocal}'");
        var cloudInfo = SendToCloud(fileNameLocal);
        logger.Info($"Успешная отправка резервной копии в облако. Результат отправки: " + cloudInfo);
        // Uses DateTime.Now, the same clock AllowSend compares against, rather than
        // _dateTimeSource.
        serverPersistentVarsService.SetПоследняяОтправкаРезервнойКопииВОблако(DateTime.Now);
        }
      catch (Exception exc)
        {
        logger.Error($"Ошибка отправки резервной копии в облако: \r\n{exc}");
        }
      finally
        {
        // Runs on success and on failure alike. fileNameLocal is still null if permission was
        // refused or CreateBackup threw, so nothing is deleted in those cases.
        if (!string.IsNullOrEmpty(fileNameLocal) && !TryDeleteFile(fileNameLocal))
          logger.Error($"Локальный бэкап для отправки в облако удалить не удалось. Имя: '{fileNameLocal}'");
        }
      }

    /// <summary>
    /// Reads the backup manager settings from the app config on every call and hands Backuper a
    /// lambda that loads the server config. It returns the name of the file Backuper created. The
    /// INN is read before the try, so only failures from settings reading or Backuper get wrapped.
    /// </summary>
    private string CreateBackup(bool docsIncluded, Backuper.Mode mode)
      {
      string budgetInn = GetИнн();
      try
        {
        var backupManagerSettings = BackupManagerSettingsReader.ReadAppConfig();
        var result = new Backuper(
          () => ServiceCreator.singleton.GetConfigManager().LoadConfig(),
          backupManagerSettings,
          CostsDbConnectivityConfiguration.MysqlToolsSettings,
          mode,
          CostsDbConnectivityConfiguration.ConnectionString,
          logger
        ).CreateBackup(docsIncluded, "", budgetInn, System.Threading.CancellationToken.None);

        return result;
        }
      catch (Exception exc)
        {
        // Callers catch this and log it, with the Backuper exception as its inner exception.
        throw new Exception("Не удалось сделать бэкап", exc);
        }
      }

    private string GetИнн()
      {
      // Returns null when there is no guard, no license info or no license, because every step is
      // null-conditional.
      return _licenseGuardService.GetGuard()?.LicenseInfo?.License?.ИНН;
      }

    /// <summary>
    /// Any exception from File.Delete is swallowed and reported as false; the caller only logs it.
    /// </summary>
    private bool TryDeleteFile(string fileName)
      {
      try
        {
        File.Delete(fileName);
        return true;
        }
      catch
        {
        return false;
        }
      }

    /// <summary>
    /// Unlike GetИнн, this dereferences the guard, license info and license without null checks, so
    /// a missing license throws here and is caught by the caller. The file is streamed as the
    /// request body and the call blocks on .Result. A non-success status becomes an exception built
    /// from the response; otherwise the response body text is returned.
    /// </summary>
    private string SendToCloud(string fileNameLocal)
      {
      var licenseInfo = _licenseGuardService.GetGuard().LicenseInfo;
      var extQuery = new
        {
        inn = licenseInfo.License.ИНН,
        licName = licenseInfo.License.Name,
        licType = ОплаченнаяЛицензия,
        licServerId = licenseInfo.License.UserId.ToString("D"),
        kpp = licenseInfo.License.КПП,
        };
      var url = $"api/backup/post{UrlSuffixHelper.GetParamSuffix(extQuery, "dd.MM.yyyy")}";

      // The file stays open until the response has been read; both are disposed when the using
      // blocks end.
      using (var fileStream = File.OpenRead(fileNameLocal))
      using (var response = _httpClient.PostAsync(url, new StreamContent(fileStream)).Result)
        {
        if (!response.IsSuccessStatusCode)
          {
          throw response.CreateException();
          }

        var result = response.Content.ReadAsStringAsync().Result;
        return result;
        }
      }

    /// <summary>
    /// Checks run in a fixed order: registry flag, paid license, the cloud-backup setting, then the
    /// weekly interval. The first one that fails decides the returned reason.
    /// </summary>
    private SendPermission AllowSend()
      {
      if (new НастройкиИзРеестра().DenySendBackup)
        return SendPermission.IAmDeveloper;

      if (!_licenseGuardService.GetGuard().LicenseInfo.Оплачено())
        return SendPermission.NotPaid;

      if (!настройки.СохранятьРезервнуюКопиюВОблаке)
        return SendPermission.FuncIsOff;

      var lastSendingTime = serverPersistentVarsService.GetПоследняяОтправкаРезервнойКопииВОблако();
      if (lastSendingTime != null)
        {
        // Compares calendar dates only. Example: a send on day 1 at 23:00 gives day 8; on day 7
        // the delta is one day and the result is TooOften, while from day 8 on the delta is zero
        // or negative and sending is allowed.
        var delta = lastSendingTime.Value.AddDays(7).Date - DateTime.Now.Date;
        if (delta > TimeSpan.Zero)
          {
          return SendPermission.TooOften;
          }
        }

      return SendPermission.Allow;
      }

    /// <summary>
    /// Only Allow lets CreateBackupAndSendToCloud go on; the other values just name the reason for
    /// refusing.
    /// </summary>
    public enum SendPermission
      {
      Allow,
      NotPaid,
      FuncIsOff,
      TooOften,
      IAmDeveloper
      }

    public class SendingResult
      {
      public SendPermission Permission { get; set; }
      public Exception Exception { get; set; }

      public object CloudInfo { get; set; }
      public string FileNameLocal { get; set; }
      public bool FileDeleted { get; set; }
      }
    }
  }
