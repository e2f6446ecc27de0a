/*
 * Carries used financial support amounts, keyed by an ИКЗ string and then by an int key.
 */
using System.Collections.Generic;
// ReSharper disable InconsistentNaming

namespace Costs.Domain.ПГ20
{

public class ИспользованоФинОбеспечениеDto
{
    /// <summary>
    /// Starts as an empty dictionary, so a new instance can be filled without a null check.
    /// </summary>
    public IDictionary<string, IDictionary<int, decimal>> ИспользованоФинОбеспечениеПоИКЗ { get; set; } = new Dictionary<string, IDictionary<int, decimal>>();

    public ИспользованоФинОбеспечениеDto()
    {
    }
}
}
