/*
 * Exposes a lazily loaded searchable index of ОКПД2_КПЕС2008 items, built with the base class's
 * default configurator.
 */
namespace Costs.Presentation.НсиServices
{
  using System;

  using Costs.Decree.Dictionary;

  public class Окпд2WarehouseНсиService : SearchableСправочникServiceBase<ОКПД2_КПЕС2008>
  {
    #region Constructors

    public Окпд2WarehouseНсиService(Func<System.Collections.Generic.IEnumerable<ОКПД2_КПЕС2008>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
