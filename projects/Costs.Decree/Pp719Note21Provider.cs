/*
 * Finds the note 21 rows that cover a product code. The rows are loaded once from embedded JSON
 * during type initialization. Get trims the input, rejects null or empty input and delegates the
 * filtering to MatchingRows, which works on any row sequence. The matches are returned with the
 * note text from a second embedded resource, or null if none match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note21Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note21
    {
        public IReadOnlyList<Pp719Note21Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note21Provider
    {
        private static readonly IReadOnlyList<Pp719Note21Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note21Row>>(
            EmbeddedFile.ReadAllText("Pp719Note21/note21-rows.json", typeof(Pp719Note21Provider).GetTypeInfo().Assembly));

        public static Pp719Note21 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            // Get passes the embedded rows to the shared filter, so any change to MatchingRows
            // affects Get too.
            var matching = MatchingRows(Rows, code);
            if (matching.Count == 0) return null;
            return new Pp719Note21
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note21/tekst_primechaniya_21_pp_719.txt", typeof(Pp719Note21Provider).GetTypeInfo().Assembly)
            };
        }

        /// <summary>
        /// The row sequence is a parameter, so the same rule can be applied to rows other than the
        /// embedded ones. A row is kept when any of its codes equals the given code or is an
        /// ancestor of it, and the input order is preserved.
        /// </summary>
        internal static List<Pp719Note21Row> MatchingRows(IEnumerable<Pp719Note21Row> rows, string code)
        {
            return rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
        }
    }
}
