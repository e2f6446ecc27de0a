/*
 * Selects the rows of an embedded JSON table that apply to an OKPD2 code, using
 * Okpd2Hierarchy.IsCodeOrDescendant. The public Get passes the static table, loaded once, to an
 * internal overload. That overload holds the logic and can filter any list of rows supplied to it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note32Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note32
    {
        public IReadOnlyList<Pp719Note32Row> Rows { get; set; }
    }

    public static class Pp719Note32Provider
    {
        public static Pp719Note32 Get(string okpd2Code)
        {
            return Get(okpd2Code, Rows);
        }

        /// <summary>
        /// sourceRows must be non-null, and every row in it must have non-null Okpd2Codes. The
        /// result wraps a new list, so later additions to or removals from sourceRows do not alter
        /// it.
        /// </summary>
        internal static Pp719Note32 Get(string okpd2Code, IReadOnlyList<Pp719Note32Row> sourceRows)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            var matchedRows = sourceRows
                .Where(row => row.Okpd2Codes.Any(sourceCode =>
                    Okpd2Hierarchy.IsCodeOrDescendant(code, sourceCode)))
                .ToList();
            // An empty sourceRows list also ends here and returns null.
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note32
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note32Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note32Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note32/note32-rows.json",
                    typeof(Pp719Note32Provider).GetTypeInfo().Assembly));
    }
}
