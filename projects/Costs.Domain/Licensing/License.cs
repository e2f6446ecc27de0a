/*
 * Holds the decoded contents of a license key plus the rules that read them. IsExpired decides
 * whether the run period has lapsed, while IsDemo and GetLicenseTypeTitle classify the license by
 * DemoLicenseType first and LicenseType second.
 */
using System;
using System.Collections.Generic;

namespace Costs.Licensing
{
    public class License
    {
        public virtual DateTime RunExpirationDate { get; set; }

        public virtual LicenseType LicenseType { get; set; }

        public virtual Guid UserId { get; set; }

        public virtual string Name { get; set; }

        public virtual int? MaxOrganzations { get; set; }

        public virtual int? MaxWorkPlaces { get; set; }

        public virtual DateTime? UpdateExpirationDate { get; set; }

        public virtual string ИНН { get; set; }

        public virtual string КПП { get; set; }

        [Obsolete]
        public virtual DateTime? АюдарExpirationDate { get; set; }

        public virtual bool ExplicitSpecifiedEISExportingPermission { get; set; }

        public virtual bool ЭкспортОтчетовРазрешен { get; set; }

        public virtual bool ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled { get; set; }

        public virtual DateTime ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам { get; set; }

        public virtual List<InnKppPair> СписокРазрешенныхЗаказчиков { get; set; }

        /// <summary>
        /// Falls back to the same fixed default date that the XML reader uses for a missing
        /// attribute.
        /// </summary>
        public virtual DateTime UpdateExpirationDateNotNull => UpdateExpirationDate ?? new DateTime(2014, 1, 1);

        public virtual bool IsExpired()
        {
            // An empty UserId is judged strictly: Standard licenses, Trial licenses that are not
            // Demo, and run dates more than a month ahead all count as expired. Only a Demo trial
            // within a month falls through to the date check.
            if (UserId == Guid.Empty)
            {
                if (LicenseType == LicenseType.Standard)
                {
                    return true;
                }

                if (LicenseType == LicenseType.Trial && DemoLicenseType != DemoLicenseType.Demo)
                {
                    return true;
                }
                if (RunExpirationDate > DateTime.Now.AddMonths(1))
                {
                    return true;
                }
            }
            // Only today's date is compared, so the whole expiration day still counts as valid and
            // expiry starts at the following midnight.
            return DateTime.Now.Date > RunExpirationDate;
        }

        public virtual DemoLicenseType DemoLicenseType { get; set; }

        public virtual LicenseZakon? Zakon { get; set; }

        public bool IsDemo()
        {
            return DemoLicenseType == DemoLicenseType.Demo;
        }

        /// <summary>
        /// Paid and Demo override the LicenseType wording; otherwise Trial and Standard map to
        /// their own titles, and any other value maps to the fallback title.
        /// </summary>
        public string GetLicenseTypeTitle()
        {
            if (DemoLicenseType == DemoLicenseType.Paid) return "Стандартная";
            if (DemoLicenseType == DemoLicenseType.Demo) return "Демо";
            if (LicenseType == LicenseType.Trial) return "Ограниченная по времени";
            if (LicenseType == LicenseType.Standard) return "Неограниченная";
            return "Особая";
        }
    }
}
