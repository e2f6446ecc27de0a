/*
 * Outcome of a license check: the License, whether running is allowed, and either a warning or an
 * error with its type, made through the DenyRun and AllowRun factories.
 */
#region


#endregion

namespace Costs.Licensing
{
  public class LicenseInfo
  {
    #region License

    public License License { get; set; }

    #endregion

    #region NoKey

    /// <summary>
    /// Derived only from License being null, so DenyRun(null, …) also reports NoKey.
    /// </summary>
    public bool NoKey => License == null;

    #endregion

    #region AllowedRun

    public bool AllowedRun { get; set; }

    #endregion

    #region Warning

    public string Warning { get; set; }

    #endregion

    #region LicenseWarningType

    public LicenseWarningType LicenseWarningType { get; set; }

    #endregion

    #region Error

    public string Error { get; set; }

    #endregion

    #region ErrorType

    public LicenseErrorType ErrorType { get; set; }

    #endregion

    #region DenyRun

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

    #endregion

    #region AllowRun

    /// <summary>
    /// Sets only the warning fields, leaving Error null and ErrorType at its default; DenyRun does
    /// the reverse.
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

    #endregion
  }
}
