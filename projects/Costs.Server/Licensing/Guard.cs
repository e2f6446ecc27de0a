/*
 * Decides whether the program may run under the installed license and keeps the outcome in
 * LicenseInfo. LoadLicense records the first-run date, reads the stored key through
 * IGuardInfoProvider, verifies it with the embedded public key, saves the update expiry, then runs
 * ValidateLicense. RevalidateLicense repeats only the validation, on the license already held.
 * ValidateLicense runs its checks in a fixed order: missing key, block list, expiry, release date
 * versus update expiry, concurrent users, then customer limits read from the database. The first
 * failing check decides the result, and exceptions are turned into DenyRun with UnhandledError
 * instead of being thrown.
 */
using Costs.Domain;
using Costs.Infrastructure.Repositories;
using Costs.Licensing;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.KeyValueLib;

namespace Costs.Server.Licensing
{
    public class Guard
    {
        /// <summary>
        /// Release date of the running build; Standard licenses whose update expiry falls before it
        /// are refused.
        /// </summary>
        private readonly DateTime currentVersionReleaseDate;
        private readonly IGuardInfoProvider guardInfoProvider = null;
        private readonly IUnitOfWorkFactory uowFactory = null;
        private readonly IActiveUserCountProvider activeUserCountProvider = null;
        private readonly IKeyValueStorage keyValueStorage = null;
        public LicenseInfo LicenseInfo { get; private set; }
        /// <summary>
        /// Filled once in the constructor and only read afterwards, matched by license UserId.
        /// </summary>
        private List<BlackListItem> blackList = new List<BlackListItem>();
        
        public Guard(
            DateTime currentVersionReleaseDate,
            IGuardInfoProvider guardInfoProvider,
            IUnitOfWorkFactory uowFactory,
            IKeyValueStorage keyValueStorage,
            IActiveUserCountProvider activeUserCountProvider
        )
        {
            this.currentVersionReleaseDate = currentVersionReleaseDate;
            this.guardInfoProvider = guardInfoProvider ?? throw new ArgumentNullException(nameof(guardInfoProvider));
            this.uowFactory = uowFactory ?? throw new ArgumentNullException(nameof(uowFactory));
            this.activeUserCountProvider = activeUserCountProvider ?? throw new ArgumentNullException(nameof(activeUserCountProvider));
            this.keyValueStorage = keyValueStorage ?? throw new ArgumentNullException(nameof(keyValueStorage));

            FillBlackList();
        }

        public void UpdateLicenseWithBase64Key(string base64Key)
        {
            LoadLicense();
            // The provider only stores the key; the following LoadLicense is what makes
            // LicenseInfo reflect it.
            guardInfoProvider.UpdateLicenseWithBase64Key(base64Key);
            LoadLicense();
        }

        public void LoadLicense()
        {
            // Runs before the key is read, so the first-run date is recorded even when no license
            // is installed.
            SetFirstRunDateIfNotSet();

            License license = null;

            try
            {
                // Null when no key is stored; ValidateLicense then denies with ЛицензияНеНайдена.
                license = GetLicense(Costs.Licensing.Properties.Resources.license_public_key);

                if (license != null)
                {
                    InformIfInBlackList(license);

                    SetUpdateExpirationDateIfNeedUpdate(license.UpdateExpirationDateNotNull);
                }

                LicenseInfo = ValidateLicense(license);
            }
            catch (Exception ex)
            {
                // If GetLicense itself threw, license is still null and DenyRun receives null.
                LicenseInfo = LicenseInfo.DenyRun(license, ex.Message, LicenseErrorType.UnhandledError);
            }
        }

        public void RevalidateLicense()
        {
            // If LoadLicense never ran, this is null and validation denies with ЛицензияНеНайдена.
            var license = LicenseInfo?.License;

            try
            {
                LicenseInfo = ValidateLicense(license);
            }
            catch (Exception ex)
            {
                LicenseInfo = LicenseInfo.DenyRun(license, ex.Message, LicenseErrorType.UnhandledError);
            }
        }

        private void InformIfInBlackList(License license)
        {
            // Информирем если попались в черный список.

            var item = blackList.FirstOrDefault(x => x.LicenseGuid == license.UserId);

            if (item != null)
            {
                var daysToBrokeLicense = (int) (item.TimeToBrokeLicense - DateTime.Now).TotalDays;
                var message = $"Лицензия из черного списка истекает через {daysToBrokeLicense} дней {item.TimeToBrokeLicense}";

                var ex = new Exception(message);
            }
        }

        private void SetUpdateExpirationDateIfNeedUpdate(DateTime updateExpirationDate)
        {
            var date = guardInfoProvider.LoadUpdateExpirationDate();

            // Milliseconds are dropped before comparing, because GuardInfoProvider saves dates as
            // invariant-culture text without fractional seconds; without this, a reloaded value
            // would differ and be rewritten on every load.
            if (!date.HasValue || date.Value.TruncateMilliseconds() != updateExpirationDate.TruncateMilliseconds())
            {
                guardInfoProvider.SaveUpdateExpirationDate(updateExpirationDate);
            }
        }

        private void SetFirstRunDateIfNotSet()
        {
            var firstRunDate = guardInfoProvider.LoadFirstRunDate();

            // A missing date, or one later than now (for example after the system clock is moved
            // back), is reset to now.
            if (!firstRunDate.HasValue || firstRunDate > DateTime.Now)
            {
                guardInfoProvider.SaveFirstRunDate(DateTime.Now);
            }
        }

        /// <summary>
        /// Each entry's cut-off is compared with DateTime.Now in ValidateLicense, so an entry
        /// blocks its license only once the cut-off has passed; Organization plays no part in the
        /// check.
        /// </summary>
        private void FillBlackList()
        {
            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 1",
                LicenseGuid = new Guid("08c6ebae-6af0-41f2-883a-015e0fb83c1d"),
                TimeToBrokeLicense = new DateTime(2013, 11, 25)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 2",
                LicenseGuid = new Guid("9871f4be-6035-4d89-8b12-9a27bbbfd8a0"),
                TimeToBrokeLicense = new DateTime(2014, 09, 22)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 3",
                LicenseGuid = new Guid("17691da5-a474-4501-ba0f-6b564933c7d2"),
                TimeToBrokeLicense = new DateTime(2013, 06, 20)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 4",
                LicenseGuid = new Guid("023ac9cc-9d56-40c4-bbef-b1d9cf1c3a30"),
                TimeToBrokeLicense = new DateTime(2013, 06, 20)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 5",
                LicenseGuid = new Guid("78d58ca4-4b26-4824-b461-c41bafee3375"),
                TimeToBrokeLicense = new DateTime(2013, 06, 20)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 6",
                LicenseGuid = new Guid("f51d64f7-6414-4f3f-a5b5-401170e937eb"),
                TimeToBrokeLicense = new DateTime(2013, 07, 20)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 7",
                LicenseGuid = new Guid("54bdaaa9-bb38-4b57-ad19-97ba5e582bcf"),
                TimeToBrokeLicense = new DateTime(2013, 09, 23)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 8",
                LicenseGuid = new Guid("8f05e510-78b3-4059-91a5-d5c945b824a9"),
                TimeToBrokeLicense = new DateTime(2013, 08, 10)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 9",
                LicenseGuid = new Guid("ffef45d3-7a3d-4c0f-b3cf-039d7e9702c9"),
                TimeToBrokeLicense = new DateTime(2014, 03, 01)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 10",
                LicenseGuid = new Guid("f992be8b-f4d3-417e-86d5-8a1dc3763c02"),
                TimeToBrokeLicense = new DateTime(2014, 11, 03)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 11",
                LicenseGuid = new Guid("7ea8882e-ac3b-4cfe-9371-a42f1cc115c6"),
                TimeToBrokeLicense = new DateTime(2014, 12, 03)
            });

            // Новые
            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 12",
                LicenseGuid = new Guid("78ec0da6-e295-4dfe-927f-f3a957cf7d68"),
                TimeToBrokeLicense = new DateTime(2015, 03, 31)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 13",
                LicenseGuid = new Guid("f1d0f8a3-8292-4957-b8dc-32cccb7bb053"),
                TimeToBrokeLicense = new DateTime(2015, 06, 10)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 14",
                LicenseGuid = new Guid("990eaf6d-fc5f-4c49-bc06-656284b98dd3"),
                TimeToBrokeLicense = new DateTime(2015, 04, 24)
            });

            blackList.Add(new BlackListItem()
            {
                Organization = "Организация-пример 15",
                LicenseGuid = new Guid("f8dd0b9c-a75a-43f0-8002-7fa961a6514a"),
                TimeToBrokeLicense = new DateTime(2015, 08, 28)
            });
        }

        /// <summary>
        /// Opens its own unit of work and transaction just for the count, committing after the
        /// read.
        /// </summary>
        private int GetЗаказчикиCount()
        {
            var заказчиковCount = 0;

            using (var uow = uowFactory.Create())
            using (var t = uow.BeginTransaction())
            {
                var repo = new ЗаказчикNHRepository();

                заказчиковCount = repo.GetCount(uow);

                t.Commit();
            }

            return заказчиковCount;
        }

        /// <summary>
        /// Loads full customer records, which the allow-list check needs for each ИНН/КПП pair.
        /// </summary>
        private IList<Заказчик> GetЗаказчикиList()
        {
            IList<Заказчик> заказчики = new List<Заказчик>();

            using (var uow = uowFactory.Create())
            using (var t = uow.BeginTransaction())
            {
                var repo = new ЗаказчикNHRepository();

                заказчики = repo.GetAll(uow);

                t.Commit();
            }

            return заказчики;
        }

        /// <summary>
        /// Returns null when no key is stored, and never calls the licenser in that case.
        /// </summary>
        private License GetLicense(string publicKey)
        {
            var base64Key = guardInfoProvider.LoadBase64Key();
            if (base64Key != null)
            {
                return new Base64KeyLicenser().GetLicenseInfo(base64Key, publicKey);
            }
            return null;
        }

        public LicenseInfo ValidateLicense(License license)
        {
            if (license == null)
            {
                return LicenseInfo.DenyRun(null, "Лицензия не найдена", LicenseErrorType.ЛицензияНеНайдена);
            }

            var item = blackList.FirstOrDefault(x => x.LicenseGuid == license.UserId);
            // A listed license passes this check until its cut-off, and is refused after it.
            if (item != null && item.TimeToBrokeLicense < DateTime.Now)
            {
                return LicenseInfo.DenyRun(license, "Срок действия лицензии истек", LicenseErrorType.СрокДействияИстек);
            }

            if (license.IsExpired())
            {
                return LicenseInfo.DenyRun(license, "Срок действия лицензии истек", LicenseErrorType.СрокДействияИстек);
            }

            // Only Standard licenses are tied to the release date: if the update expiry is earlier
            // than currentVersionReleaseDate, the result is СтараяВерсия. Other license types skip
            // this check.
            if (license.LicenseType == LicenseType.Standard && license.UpdateExpirationDateNotNull < currentVersionReleaseDate)
            {
                return LicenseInfo.DenyRun(license, $"Текущая лицензия не позволяет работать с версиями программы выпущенными после {license.UpdateExpirationDateNotNull.ToStringRuFormat()}", LicenseErrorType.СтараяВерсия);
            }

            var activeUserCount = activeUserCountProvider.GetActiveUserCount();
            // Fails only when strictly exceeded: with MaxWorkPlaces 5, five active users pass and
            // six are refused. No value means no limit.
            if (license.MaxWorkPlaces.HasValue && license.MaxWorkPlaces.Value < activeUserCount)
            {
                var message = $"Обнаружено {activeUserCount} подключений к базе, хотя по условиям лицензии разрешено {license.MaxWorkPlaces}";
                return LicenseInfo.DenyRun(license, message, LicenseErrorType.МногоПодключений);
            }

            // With the allow-list enabled, MaxOrganzations is not checked; each stored customer is
            // compared with the list instead.
            if (license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled)
            {
                var repository = GetЗаказчикиList();
                var licenseLimitHelper = new LicenseLimitCustomersHelper(repository, license);

                // AllowRun fails only after the license's blocking date; before that, forbidden
                // customers only produce the warning in the next branch.
                if (!licenseLimitHelper.AllowRun())
                {
                    return LicenseInfo.DenyRun(license, "Программа блокирована, т.к. в программе есть заказчики не предусмотренные условиями лицензии", LicenseErrorType.ЗаказчикиНеПредусмотренныеЛицензией);
                }

                if (licenseLimitHelper.HasЗапрещенныеЗаказчики())
                {
                    return LicenseInfo.AllowRun(license, "Программа вскоре будет заблокирована, т.к. в программе есть заказчики не предусмотренные условиями лицензии", LicenseWarningType.ЗаказчикиНеПредусмотренныеЛицензией);
                }

                return LicenseInfo.AllowRun(license);
            }
            else
            {
                var организаций = GetЗаказчикиCount();
                // Same strict comparison: MaxOrganzations 3 with 4 customers is refused, and 3
                // customers pass.
                if (license.MaxOrganzations.HasValue && license.MaxOrganzations.Value < организаций)
                {
                    var message = $"Обнаружено {организаций} организаций заказчиков, хотя по условиям лицензии разрешено {license.MaxOrganzations}";

                    return LicenseInfo.DenyRun(license, message, LicenseErrorType.ЗаказчикиНеПредусмотренныеЛицензией);
                }
                else
                {
                    return LicenseInfo.AllowRun(license);
                }
            }
        }
    }
}
