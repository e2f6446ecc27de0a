/*
 * Gives clients server-wide status: whether access control is on, the license state, installing a
 * new license key, database and backup health, a warning when the last good backup is too old, and
 * which EEO base URL to use. The license endpoints work through the guard obtained from the
 * license guard service, and the checker service forces a remote update check in some cases. The
 * backup-age check keeps the latest good backup time in static fields shared by all controller
 * instances. It reloads that time once the cached value is more than an hour old and counts age in
 * weekday time only. A unit of work is created in the constructor and disposed with the
 * controller.
 */
using Costs.BackupManager.Core;
using Costs.ClientApi.Core;
using Costs.Domain;
using Costs.DbConnectivity;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Licensing;
using Costs.Server;
using Costs.Server.BackendServices;
using Costs.Server.Core.BackendServices;
using Costs.Server.Licensing;
using Costs.Server.Tasks;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Linq;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/utility")]
    public class UtilityController : CostsControllerBase
    {
        private IЗаказчикRepository заказчикRepository;
        private readonly IModuleSettings moduleSettings;
        private readonly ServerStateInfo serverStateInfo;
        private readonly ILog log;
        private readonly IGuardInfoProvider guardInfoProvider;
        private readonly ICostsServerOptions _serverOptions;
        private IUnitOfWork uow;
        private readonly IKeyValueStorage keyValueStorage;
        private readonly ILicenseGuardService _licenseGuardService;
        /// <summary>
        /// Returned by GetBackupTooOldWarning whenever the backup age is more than two business
        /// days.
        /// </summary>
        private const string warningBackupTooOld = "Резервная копия базы не создавалась более двух рабочих дней.\r\nОбратитесь,пожалуйста, к нам для\r\nнастройки резервной копии базы.";
        /// <summary>
        /// When LatestGoodBackupTime was last loaded. It is static, so the cache lasts across
        /// requests and controller instances.
        /// </summary>
        private static DateTime? GetLatestGoodBackupTimeCheckTime;
        /// <summary>
        /// The cached latest good backup time. Null means it is not loaded yet, was cleared after
        /// the hour ran out, or no good backup was found.
        /// </summary>
        private static DateTime? LatestGoodBackupTime;

        public LicenseCheckerService licenseCheckerService { get; set; }

        public UtilityController(
            IUnitOfWorkFactory uowFactory,
            IЗаказчикRepository заказчикRepository,
            IKeyValueStorage keyValueStorage,
            ILicenseGuardService licenseGuardService,
            IModuleSettings moduleSettings,
            LicenseCheckerService licenseCheckerService,
            ServerStateInfo serverStateInfo,
            ILog log,
            IGuardInfoProvider guardInfoProvider,
            ICostsServerOptions serverOptions)
        {
            this.заказчикRepository = заказчикRepository;
            this.moduleSettings = moduleSettings;
            this.licenseCheckerService = licenseCheckerService;
            this.serverStateInfo = serverStateInfo;
            this.log = log;
            this.guardInfoProvider = guardInfoProvider;
            _serverOptions = serverOptions;
            this.keyValueStorage = keyValueStorage;
            _licenseGuardService = licenseGuardService;
            this.uow = uowFactory.Create();
        }

        [HttpGet, Route("RequiredAuthorization")]
        public bool RequiredAuthorization()
        {
            return moduleSettings.СистемаОграниченияДоступа;
        }

        [HttpGet, Route("License")]
        public LicenseInfo GetLicenseInfo()
        {
            // If the guard reports that no license was found, a remote check for license updates
            // is forced first, so a newly issued license can be picked up. RevalidateLicense then
            // refreshes LicenseInfo before it is returned.
            Guard licenseGuard = _licenseGuardService.GetGuard();
            if (licenseGuard.LicenseInfo.ErrorType == LicenseErrorType.ЛицензияНеНайдена || licenseGuard.LicenseInfo.ErrorType == LicenseErrorType.ЛицензияНеНайдена)
            {
                licenseCheckerService.ForceRemoteCheckLicenseUpdates();
            }
            licenseGuard.RevalidateLicense();
            return licenseGuard.LicenseInfo;
        }

        [HttpGet, Route("RemoteLicense")]
        public LicenseInfo GetRemoteLicenseInfo()
        {
            // Forces the remote check on every call, then reuses GetLicenseInfo for revalidation.
            licenseCheckerService.ForceRemoteCheckLicenseUpdates();
            return GetLicenseInfo();
        }

        [HttpPut, Route("License")]
        public LicenseInfo SetLicenseIfAllowedRun([FromBody]string base64Key)
        {
            License license;
            try
            {
                // The key is decoded and checked against the bundled public key. A missing license
                // comes back as DenyRun info instead of an exception.
                license = new Base64KeyLicenser().GetLicenseInfo(base64Key, Costs.Licensing.Properties.Resources.license_public_key);
            }
            catch (LicenseNotFoundException ex)
            {
                return LicenseInfo.DenyRun(null, ex.Message, LicenseErrorType.ЛицензияНеНайдена);
            }
            var licenseGuard = _licenseGuardService.GetGuard();
            var licenseInfo = licenseGuard.ValidateLicense(license); // если лицензия не пройдена, нет нужды запускать защиту
            // Only a license that passes validation is stored in the guard through
            // UpdateLicenseWithBase64Key; otherwise the rejecting info is returned unchanged.
            if (!licenseInfo.AllowedRun)
            {
                return licenseInfo;
            }
            licenseGuard.UpdateLicenseWithBase64Key(base64Key);
            return licenseGuard.LicenseInfo;
        }

        [HttpGet, Route("IsDbFailed")]
        public bool IsDbFailed()
        {
            return serverStateInfo.DbCheckFail;
        }

        [HttpGet, Route("IsBackupFailed")]
        public bool IsBackupFailed()
        {
            // When backups are turned off, failure is never reported.
            if (serverStateInfo.BackupsOff)
            {
                return false;
            }
            return BackupStatusStorage.IsBackupFailed;
        }

        [HttpGet, Route("GetBackupTooOldWarning")]
        public string GetBackupTooOldWarning()
        {
            if (serverStateInfo.BackupsOff)
            {
                return null;
            }
            var conf = CostsDbConnectivityConfiguration.SingletonCostsDbCheckSettingsManager.ReadSettings();
            // A missing settings object counts as the check being enabled.
            if (conf?.DisableBackupExpirationCheck ?? false)
            {
                return null;
            }
            var now = DateTime.Now;

            // Cache expiry. For example, a value loaded at 10:00 and read at 11:05 is 1.08 hours
            // old, which is more than 1, so both fields are cleared and reloaded below.
            if (GetLatestGoodBackupTimeCheckTime.HasValue && (now - GetLatestGoodBackupTimeCheckTime.Value).TotalHours > 1)
            {
                LatestGoodBackupTime = null;
                GetLatestGoodBackupTimeCheckTime = null;
            }
            var latestGoodBackupTime = LatestGoodBackupTime;
            if (!latestGoodBackupTime.HasValue)
            {
                // If no good backup is found, null is cached. The HasValue test above then fails
                // again, so every later request asks the backup manager again.
                latestGoodBackupTime = LatestGoodBackupTime = BackupFileManager.Create(log).GetLatestGoodBackupTime();
                GetLatestGoodBackupTimeCheckTime = now;
            }

            if (!latestGoodBackupTime.HasValue)
            {
                // With no backup at all, age is measured from the first run date. With neither
                // date there is no warning.
                var firstRunDate = guardInfoProvider.LoadFirstRunDate();
                if (!firstRunDate.HasValue)
                {
                    return null;
                }
                return IsBackupTooOld(now, firstRunDate.Value) ? warningBackupTooOld : null;
            }

            return IsBackupTooOld(now, latestGoodBackupTime.Value) ? warningBackupTooOld : null;
        }

        internal static bool IsBackupTooOld(DateTime now, DateTime latestGoodBackupTime)
        {
            // The test is strictly greater than, so exactly 48 business hours is not yet too old.
            return GetBusinessTime(latestGoodBackupTime, now) > TimeSpan.FromDays(2);
        }

        /// <summary>
        /// Walks from `from` to `to` in slices that end at the next midnight or at `to`. A slice is
        /// added only if its start falls on a weekday. For example, Friday 18:00 to Tuesday 09:00
        /// gives Friday 6h, skips Saturday and Sunday, then Monday 24h and Tuesday 9h, 39h in
        /// total, which is under 48h.
        /// </summary>
        private static TimeSpan GetBusinessTime(DateTime from, DateTime to)
        {
            // An equal or reversed range gives zero, so a backup time later than now never
            // produces a warning.
            if (to <= from)
            {
                return TimeSpan.Zero;
            }
            TimeSpan result = TimeSpan.Zero;
            DateTime end;
            for (var current = from; current < to; current = end)
            {
                var nextDayMidnight = current.Date.AddDays(1);
                end = nextDayMidnight < to ? nextDayMidnight : to;
                if (IsBusinessDay(current))
                {
                    result = result + (end - current);
                }
            }
            return result;
        }

        private static bool IsBusinessDay(DateTime date)
        {
            // Only Saturday and Sunday are left out; every other day counts as a business day.
            return date.DayOfWeek != System.DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }

        [HttpGet, Route("GetEeoBaseUrl")]
        public string GetEeoBaseUrl()
        {
            // Chooses between two configured base URLs by the ИспользуетсяСертификатМинцифры
            // module setting.
            return moduleSettings.ИспользуетсяСертификатМинцифры
                ? _serverOptions.EEOnlineRusBaseUrl
                : _serverOptions.EEOnlineBaseUrl;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the unit of work created in the constructor before the base cleanup runs.
            uow.Dispose();
            base.Dispose(disposing);
        }
    }
}
