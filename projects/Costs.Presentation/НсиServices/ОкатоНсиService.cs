/*
 * Adapts a provider of ОкатоЕИС items to СправочникLookupServiceBase, passing the provider through
 * unchanged and adding no behaviour of its own.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;
  using Costs.Domain.Справочники;

  #endregion

  public class ОкатоНсиService : СправочникLookupServiceBase<ОкатоЕИС>
  {
    #region Constructors

    public ОкатоНсиService(Func<IEnumerable<ОкатоЕИС>> elements) : base(elements)
    {
    }

    #endregion
  }
}
