/*
 * Returns the note 14 rows whose codes cover the given product code, together with the note's
 * legal text. The row list is deserialized from embedded JSON once, during type initialization.
 * Each Get call trims the input, rejects null or empty input, filters the rows through
 * Okpd2Hierarchy and reads the text resource only when at least one row matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note14Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note14
    {
        public IReadOnlyList<Pp719Note14Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note14Provider
    {
        private static readonly IReadOnlyList<Pp719Note14Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note14Row>>(
            EmbeddedFile.ReadAllText("Pp719Note14/note14-rows.json", typeof(Pp719Note14Provider).GetTypeInfo().Assembly));

        public static Pp719Note14 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            // Whitespace-only input is trimmed to empty, so it returns null here just like null or
            // empty input.
            if (string.IsNullOrEmpty(code)) return null;
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            // The legal text is read from the assembly on each successful lookup; it is not stored
            // with the rows.
            return new Pp719Note14
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note14/tekst_primechaniya_14_pp_719.txt", typeof(Pp719Note14Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
