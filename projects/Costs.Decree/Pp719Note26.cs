/*
 * Selects, for one OKPD2 code, the rows of an embedded JSON table whose included codes cover it
 * and whose excluded codes do not. Each row carries its own LegalText, so the result holds only
 * the matched rows. The table is read once into a static list that every Get call filters.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note26Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        /// <summary>
        /// Must be non-null for every row, even when it has no entries. An empty list excludes
        /// nothing.
        /// </summary>
        public IReadOnlyList<string> ExcludedOkpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note26
    {
        public IReadOnlyList<Pp719Note26Row> Rows { get; set; }
    }

    public static class Pp719Note26Provider
    {
        public static Pp719Note26 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // Exclusion wins: if the input passes IsCodeOrDescendant against both an included code
            // and an excluded code, the row is dropped. The exclusion check runs only after an
            // inclusion succeeds.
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

            return new Pp719Note26
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note26Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note26Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note26/note26-rows.json",
                    typeof(Pp719Note26Provider).GetTypeInfo().Assembly));
    }
}
