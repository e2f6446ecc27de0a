/*
 * Exposes a lazily loaded searchable index of Оквэд2 items; since no configurator is passed, the
 * base falls back to its default configurator.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain;
  using Costs.Domain.ReadonlyСправочники;
  using Costs.LuceneSearch;
  using Costs.Tools.Core.ReadonlyСправочники;

  #endregion

  public class Оквэд2WarehouseService : SearchableСправочникServiceBase<Оквэд2>
  {
    #region Constructors

    public Оквэд2WarehouseService(Func<IEnumerable<Оквэд2>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
