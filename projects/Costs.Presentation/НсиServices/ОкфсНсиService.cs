/*
 * Adapts a provider of ФормаСобственности items to СправочникLookupServiceBase, passing the
 * provider through unchanged and adding no behaviour of its own.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;
  using Costs.Domain.Справочники;

  #endregion

  public class ОкфсНсиService : СправочникLookupServiceBase<ФормаСобственности>
  {
    #region Constructors

    public ОкфсНсиService(Func<IEnumerable<ФормаСобственности>> elements) : base(elements)
    {
    }

    #endregion
  }
}
