/*
 * Exposes a lazily loaded searchable index of ФормаСобственности items, built with the base
 * class's default configurator since none is passed.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;

  using Costs.Domain.ReadonlyСправочники;

  #endregion

  public class ОкфсWarehouseService : SearchableСправочникServiceBase<ФормаСобственности>
  {
    #region Constructors

    public ОкфсWarehouseService(Func<System.Collections.Generic.IEnumerable<ФормаСобственности>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
