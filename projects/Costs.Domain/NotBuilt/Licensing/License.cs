/*
 * License terms held in virtual properties: type, expiry dates, limits, permissions and an
 * allowed-customer list. IsExpired decides validity from UserId, LicenseType, DemoLicenseType and
 * RunExpirationDate. GetLicenseTypeTitle maps the type fields to a Russian label, and IsDemo
 * checks DemoLicenseType alone.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Costs.Licensing
{
  public class License
  {
    #region RunExpirationDate

    public virtual DateTime RunExpirationDate { get; set; }

    #endregion

    #region LicenseType

    public virtual LicenseType LicenseType { get; set; }

    #endregion

    #region UserId

    public virtual Guid UserId { get; set; }

    #endregion

    #region Name

    public virtual string Name { get; set; }

    #endregion

    #region MaxOrganzations

    public virtual int? MaxOrganzations { get; set; }

    #endregion

    #region MaxWorkPlaces

    public virtual int? MaxWorkPlaces { get; set; }

    #endregion

    #region UpdateExpirationDate

    public virtual DateTime? UpdateExpirationDate { get; set; }

    #endregion

    #region ИНН

    public virtual string ИНН { get; set; }

    #endregion

    #region КПП

    public virtual string КПП { get; set; }

    #endregion

    #region АюдарExpirationDate

    [Obsolete]
    public virtual DateTime? АюдарExpirationDate { get; set; }

    #endregion

    #region ExplicitSpecifiedEISExportingPermission

    public virtual bool ExplicitSpecifiedEISExportingPermission { get; set; }

    #endregion

    #region ЭкспортОтчетовРазрешен

    public virtual bool ЭкспортОтчетовРазрешен { get; set; }

    #endregion

    #region ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled

    public virtual bool ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled { get; set; }

    #endregion

    #region ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам

    public virtual DateTime ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам { get; set; }

    #endregion

    #region СписокРазрешенныхЗаказчиков

    /// <summary>
    /// This list has no initializer, so it is null until assigned.
    /// </summary>
    public virtual List<InnKppPair> СписокРазрешенныхЗаказчиков { get; set; }

    #endregion

    #region UpdateExpirationDateNotNull

    /// <summary>
    /// When UpdateExpirationDate is null, this returns a fixed constant date rather than null.
    /// </summary>
    public virtual DateTime UpdateExpirationDateNotNull => UpdateExpirationDate ?? new DateTime(2014, 01, 01);

    #endregion

    #region IsExpired

    /// <summary>
    /// An empty UserId makes the extra checks apply. A Standard type is expired at once, and so is
    /// a Trial that is not Demo. So is any run expiry more than one month ahead. Example: empty
    /// UserId, Trial, Demo, expiry 10 days ahead passes all three checks and falls to the date
    /// test.
    /// </summary>
    public virtual bool IsExpired()
    {
      var unlimitableLicense = UserId == Guid.Empty;
      if (unlimitableLicense)
      {
        if (LicenseType == LicenseType.Standard)
          return true;
        if (LicenseType == LicenseType.Trial && DemoLicenseType != DemoLicenseType.Demo)
          return true;
        if (RunExpirationDate > DateTime.Now.AddMonths(1))
          return true;
      }

      // Today's date at midnight is compared with RunExpirationDate including its time part. So a
      // license expiring today is not expired until tomorrow.
      return DateTime.Now.Date > RunExpirationDate;
    }

    #endregion

    #region DemoLicenseType

    public virtual DemoLicenseType DemoLicenseType { get; set; }

    #endregion

    #region Zakon

    public virtual LicenseZakon? Zakon { get; set; }

    #endregion

    #region IsDemo

    public bool IsDemo()
    {
      return DemoLicenseType == DemoLicenseType.Demo;
    }

    #endregion

    #region GetLicenseTypeTitle

    /// <summary>
    /// DemoLicenseType is checked before LicenseType, so it wins. A Trial license with
    /// DemoLicenseType.Demo is titled "Демо".
    /// </summary>
    public string GetLicenseTypeTitle()
    {
      if (DemoLicenseType == DemoLicenseType.Standard)
        return "Стандартная";
      if (DemoLicenseType == DemoLicenseType.Demo)
        return "Демо";

      if (LicenseType == LicenseType.Trial)
        return "Ограниченная по времени";
      if (LicenseType == LicenseType.Standard)
        return "Неограниченная";
      return "Особая";
    }

    #endregion
  }
}
