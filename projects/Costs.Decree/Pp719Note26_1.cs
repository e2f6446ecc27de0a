/*
 * Looks up, in an embedded JSON table, the rows that apply to an OKPD2 code, honouring per-row
 * exclusions. The matched rows are returned with their own legal text. Rows are deserialized once
 * into a static list. Get trims the code, filters, and returns null for blank input or when
 * nothing matches.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note26_1Row
    {
        public string SourceCode { get; set; }
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        /// <summary>
        /// Checked only for rows whose Okpd2Codes already matched. A null list throws from Any, and
        /// an empty one excludes nothing.
        /// </summary>
        public IReadOnlyList<string> ExcludedOkpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note26_1
    {
        public IReadOnlyList<Pp719Note26_1Row> Rows { get; set; }
    }

    public static class Pp719Note26_1Provider
    {
        public static Pp719Note26_1 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // A row is kept when some included code passes IsCodeOrDescendant for the input and no
            // excluded code does. For example, a row with one included code and one excluded code
            // that both pass is dropped.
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

            return new Pp719Note26_1
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note26_1Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note26_1Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note26_1/note26_1-rows.json",
                    typeof(Pp719Note26_1Provider).GetTypeInfo().Assembly));
    }
}
