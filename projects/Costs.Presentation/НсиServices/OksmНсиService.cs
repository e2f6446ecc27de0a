/*
 * Adapts a provider of Страна items to СправочникLookupServiceBase, passing the provider through
 * unchanged and adding no behaviour of its own.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain;
  using Costs.Domain.ReadonlyСправочники;
  using Costs.Domain.Справочники;

  #endregion

  public class OksmНсиService : СправочникLookupServiceBase<Страна>
  {
    #region Constructors

    public OksmНсиService(Func<IEnumerable<Страна>> elements) : base(elements)
    {
    }

    #endregion
  }
}
