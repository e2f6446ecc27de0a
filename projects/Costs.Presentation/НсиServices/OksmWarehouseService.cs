/*
 * Exposes a lazily loaded searchable index of Страна items, using the default configurator because
 * no configurator is passed to the base constructor.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain;
  using Costs.LuceneSearch;
  using Costs.Tools.Core.ReadonlyСправочники;

  #endregion

  public class OksmWarehouseService : SearchableСправочникServiceBase<Страна>
  {
    #region Constructors

    public OksmWarehouseService(Func<IEnumerable<Страна>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
