/*
 * Adapts a provider of ТипОрганизацииЕИС items to СправочникLookupServiceBase, passing the
 * provider through unchanged and adding no behaviour of its own.
 */
namespace Costs.Presentation.НсиServices
{
  #region

  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;

  #endregion

  public class ТипОрганизацииНсиService : СправочникLookupServiceBase<ТипОрганизацииЕИС>
  {
    #region Constructors

    public ТипОрганизацииНсиService(Func<IEnumerable<ТипОрганизацииЕИС>> elements) : base(elements)
    {
    }

    #endregion
  }
}
