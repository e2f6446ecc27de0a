/*
 * Defines the data shapes for note 23: each row holds the product codes it covers and its display
 * texts, and the result holds a row list with legal text.
 */
using System.Collections.Generic;

namespace Costs.Decree
{
    public sealed class Pp719Note23Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note23
    {
        public IReadOnlyList<Pp719Note23Row> Rows { get; set; }
        public string LegalText { get; set; }
    }
}
