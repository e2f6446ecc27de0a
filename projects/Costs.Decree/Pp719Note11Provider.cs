/*
 * Finds the note 11 table rows that cover a product code. The rows are deserialized once from
 * embedded JSON when the type is initialized, and every call shares them. Get trims the code,
 * keeps the rows where the input equals or falls under one of the row's codes, and adds the note's
 * legal text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note11Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note11
    {
        public IReadOnlyList<Pp719Note11Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note11Provider
    {
        private static readonly IReadOnlyList<Pp719Note11Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note11Row>>(
            EmbeddedFile.ReadAllText("Pp719Note11/note11-rows.json", typeof(Pp719Note11Provider).GetTypeInfo().Assembly));

        public static Pp719Note11 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            // Trimming first means whitespace-only input ends here, just like null or empty input.
            if (string.IsNullOrEmpty(code)) return null;
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            // When nothing matches, callers get null, not an empty Rows list.
            if (matching.Count == 0) return null;
            return new Pp719Note11
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note11/note11.txt", typeof(Pp719Note11Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
