/*
 * Exposes a lazily loaded searchable index of ТипОрганизацииЕИС items, built with the base class's
 * default configurator because none is passed.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;

  #endregion

  public class ТипОрганизацииWarehouseService : SearchableСправочникServiceBase<ТипОрганизацииЕИС>
  {
    #region Constructors

    public ТипОрганизацииWarehouseService(Func<IEnumerable<ТипОрганизацииЕИС>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
