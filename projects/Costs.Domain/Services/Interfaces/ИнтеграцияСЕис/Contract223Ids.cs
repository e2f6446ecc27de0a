/*
 * Pairs a contract's registry number with its GUID, both kept as strings.
 */
#region

using System;

#endregion

namespace Costs.Domain.Services.Interfaces.ИнтеграцияСЕис
{
  public class Contract223Ids
  {
    #region Реестровый №

    public string RegNum { get; set; }

    #endregion

    #region GUID

    public string Guid { get; set; }

    #endregion
  }
}
