/*
 * Adapts a provider of Оквэд2 items to СправочникLookupServiceBase, passing the provider through
 * unchanged and adding no behaviour of its own.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;
  using Costs.Domain.Справочники;

  #endregion

  public class Оквэд2НсиService : СправочникLookupServiceBase<Оквэд2>
  {
    #region Constructors

    public Оквэд2НсиService(Func<IEnumerable<Оквэд2>> elements) : base(elements)
    {
    }

    #endregion
  }
}
