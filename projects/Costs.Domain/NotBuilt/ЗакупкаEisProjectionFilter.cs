/*
 * Record of public fields for filtering procurement projections; only ЗаказчикId is non-nullable.
 * Record equality compares ЗакупкаIds by reference, not by contents.
 */
#region

using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain
{
  public record ЗакупкаEisProjectionFilter
  {
    public int ЗаказчикId;
    public Закон? Закон;
    public int? FirstYear;
    public int? LastYear;
    public bool? ЗаключенКонтракт;
    public bool? ЕстьИзвещение;
    public IEnumerable<int> ЗакупкаIds;
  }
}
