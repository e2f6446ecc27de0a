/*
 * Selects the note 18 rows that apply to a product code. The row list is read once from an
 * embedded JSON resource during type initialization and reused by every call. Get trims the code,
 * filters the rows so that the input equals or descends from at least one row code, and returns
 * the matches with the legal text, or null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note18Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note18
    {
        public IReadOnlyList<Pp719Note18Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note18Provider
    {
        private static readonly IReadOnlyList<Pp719Note18Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note18Row>>(
            EmbeddedFile.ReadAllText("Pp719Note18/note18-rows.json", typeof(Pp719Note18Provider).GetTypeInfo().Assembly));

        public static Pp719Note18 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            // Trimming happens before this check, so input made only of spaces counts as empty.
            if (string.IsNullOrEmpty(code)) return null;
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            // The text resource is opened on every matching call, so a missing resource fails only
            // when some row matches.
            return new Pp719Note18
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note18/tekst_primechaniya_18_pp_719.txt", typeof(Pp719Note18Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
