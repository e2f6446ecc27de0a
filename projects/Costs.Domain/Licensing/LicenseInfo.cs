/*
 * Outcome of a license check: the decoded License, whether running is allowed, and either an error
 * or a warning with its type. A null License is reported through NoKey. The two factory methods
 * build the deny case and the allow case.
 */
namespace Costs.Licensing
{
    public class LicenseInfo
    {
        public License License { get; set; }
        public bool NoKey { get { return License == null; } }
        public bool AllowedRun { get; set; }
        public string Warning { get; set; }
        public LicenseWarningType LicenseWarningType { get; set; }
        public string Error { get; set; }
        public LicenseErrorType ErrorType { get; set; }

        /// <summary>
        /// Warning fields keep their defaults here, so LicenseWarningType stays Undescribed.
        /// </summary>
        public static LicenseInfo DenyRun(License license, string error, LicenseErrorType licenseErrorType)
        {
            return new LicenseInfo
            {
                License = license,
                Error = error,
                AllowedRun = false,
                ErrorType = licenseErrorType
            };
        }

        /// <summary>
        /// ErrorType stays None and Error stays null on this path.
        /// </summary>
        public static LicenseInfo AllowRun(License license, string warning = null, LicenseWarningType licenseWarningType = LicenseWarningType.Undescribed)
        {
            return new LicenseInfo
            {
                License = license,
                Warning = warning,
                AllowedRun = true,
                LicenseWarningType = licenseWarningType
            };
        }
    }
}
