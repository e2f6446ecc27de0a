/*
 * Adapts a provider of РегионКЛАДР items to СправочникLookupServiceBase, passing the provider
 * through unchanged and adding no behaviour of its own.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;
  using Costs.Domain.Справочники;

  #endregion

  public class РегионыНсиService : СправочникLookupServiceBase<РегионКЛАДР>
  {
    #region Constructors

    public РегионыНсиService(Func<IEnumerable<РегионКЛАДР>> elements) : base(elements)
    {
    }

    #endregion
  }
}
