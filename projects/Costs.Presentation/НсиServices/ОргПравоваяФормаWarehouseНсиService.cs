/*
 * Exposes a lazily loaded searchable index of ОргПравоваяФорма items; the IList provider fits the
 * base parameter through delegate covariance.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain;

  #endregion

  public class ОргПравоваяФормаWarehouseНсиService : SearchableСправочникServiceBase<ОргПравоваяФорма>
  {
    #region Constructors

    public ОргПравоваяФормаWarehouseНсиService(Func<IList<ОргПравоваяФорма>> dataProvider) : base(dataProvider)
    {
    }

    #endregion
  }
}
