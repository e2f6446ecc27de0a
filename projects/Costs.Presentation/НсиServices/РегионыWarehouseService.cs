/*
 * Exposes a lazily loaded searchable index of РегионКЛАДР items, built with the base class's
 * default configurator because none is passed.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain;
  using Costs.Domain.ReadonlyСправочники;

  #endregion

  public class РегионыWarehouseService : SearchableСправочникServiceBase<РегионКЛАДР>
  {
    #region Constructors

    public РегионыWarehouseService(Func<IEnumerable<РегионКЛАДР>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
