/*
 * Returns the note 22 rows whose codes cover a given product code, with the note's legal text. The
 * rows are deserialized once from an embedded JSON resource when the type is initialized. Get
 * trims the code, returns null for blank input or when no row matches, and otherwise returns the
 * matching rows in file order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note22Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string SourceCode { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note22
    {
        public IReadOnlyList<Pp719Note22Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note22Provider
    {
        private static readonly IReadOnlyList<Pp719Note22Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note22Row>>(
            EmbeddedFile.ReadAllText("Pp719Note22/note22-rows.json", typeof(Pp719Note22Provider).GetTypeInfo().Assembly));

        public static Pp719Note22 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            // A row matches if at least one of its codes is the input or an ancestor of it; the
            // input is the first argument to Okpd2Hierarchy.
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            return new Pp719Note22
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note22/tekst_primechaniya_22_pp_719.txt", typeof(Pp719Note22Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
