/*
 * Matches a product code against the note 17 table. The table rows are deserialized from an
 * embedded JSON resource once, when the type is initialized. A Get call trims the code, selects
 * the rows that have at least one code covering it according to Okpd2Hierarchy, and returns those
 * rows in file order with the legal text read from a separate resource.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note17Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note17
    {
        public IReadOnlyList<Pp719Note17Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note17Provider
    {
        private static readonly IReadOnlyList<Pp719Note17Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note17Row>>(
            EmbeddedFile.ReadAllText("Pp719Note17/note17-rows.json", typeof(Pp719Note17Provider).GetTypeInfo().Assembly));

        public static Pp719Note17 Get(string okpd2Code)
        {
            // A null input stays null through the ?. operator, and the next line catches it along
            // with empty or whitespace input.
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            // Argument order matters: the input goes first and the row code second, so swapping
            // them reverses which side must be the broader code.
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            return new Pp719Note17
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note17/tekst_primechaniya_17_pp_719.txt", typeof(Pp719Note17Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
