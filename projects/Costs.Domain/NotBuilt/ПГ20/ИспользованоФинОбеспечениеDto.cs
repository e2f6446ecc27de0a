/*
 * Maps each ИКЗ string to a dictionary of decimal sums keyed by int; starts empty rather than
 * null.
 */
#region

using System.Collections.Generic;

#endregion

namespace Costs.Domain.ПГ20
{
  public class ИспользованоФинОбеспечениеDto
  {
    public IDictionary<string, IDictionary<int, decimal>> ИспользованоФинОбеспечениеПоИКЗ { get; set; } = new Dictionary<string, IDictionary<int, decimal>>();
  }
}
