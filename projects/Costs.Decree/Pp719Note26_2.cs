/*
 * Filters an embedded table down to the rows that apply to one code. Each row has included and
 * excluded OKPD2 codes and its own legal text. The JSON is parsed once into a static list. Get
 * returns a Pp719Note26_2 wrapping a new list of the hits, or null when the trimmed code is blank
 * or no row applies.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note26_2Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public IReadOnlyList<string> ExcludedOkpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Per-row text, returned as is; this provider reads no separate legal-text file.
        /// </summary>
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note26_2
    {
        public IReadOnlyList<Pp719Note26_2Row> Rows { get; set; }
    }

    public static class Pp719Note26_2Provider
    {
        public static Pp719Note26_2 Get(string okpd2Code)
        {
            // Trimming lets padded input such as " 10.11 " be compared as "10.11". Null and
            // whitespace-only input end up empty and return null.
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            var matchedRows = Rows
                .Where(row =>
                    row.Okpd2Codes.Any(sourceCode =>
                        Okpd2Hierarchy.IsCodeOrDescendant(code, sourceCode))
                    && !row.ExcludedOkpd2Codes.Any(excludedCode =>
                        Okpd2Hierarchy.IsCodeOrDescendant(code, excludedCode)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note26_2
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note26_2Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note26_2Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note26_2/note26_2-rows.json",
                    typeof(Pp719Note26_2Provider).GetTypeInfo().Assembly));
    }
}
