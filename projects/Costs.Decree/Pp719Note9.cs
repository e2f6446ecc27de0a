/*
 * Result shapes for note 9: Pp719Note9 holds the matched rows and the shared legal text, with one
 * Pp719Note9Row per matching product.
 */
using System.Collections.Generic;

namespace Costs.Decree
{
    public sealed class Pp719Note9Row
    {
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note9
    {
        public IReadOnlyList<Pp719Note9Row> Rows { get; set; }
        public string LegalText { get; set; }
    }
}
