/*
 * Holds note 8 data: rows pairing a product name with its current requirement, plus legal text.
 */
namespace Costs.Decree;

public sealed class Pp719Note8Row
{
    public string ProductName { get; set; } = null!;

    public string CurrentRequirement { get; set; } = null!;
}

public sealed class Pp719Note8
{
    public IReadOnlyList<Pp719Note8Row> Rows { get; set; } = null!;

    public string LegalText { get; set; } = null!;
}
