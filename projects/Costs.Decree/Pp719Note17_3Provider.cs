/*
 * Returns the note 17.3 rows that cover a product code, and also exposes the full row list. The
 * rows are deserialized once from embedded JSON at type initialization. Get trims the input,
 * filters the rows through Okpd2Hierarchy and attaches the note text, or returns null when the
 * input is blank or nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note17_3Row
    {
        public string SourceCode { get; set; }
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note17_3
    {
        public IReadOnlyList<Pp719Note17_3Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note17_3Provider
    {
        private static readonly IReadOnlyList<Pp719Note17_3Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note17_3Row>>(
            EmbeddedFile.ReadAllText("Pp719Note17_3/note17_3-rows.json", typeof(Pp719Note17_3Provider).GetTypeInfo().Assembly));

        /// <summary>
        /// This is the same list object as Rows, not a copy. It must stay declared after Rows,
        /// because static initializers run in text order and an earlier position would capture
        /// null.
        /// </summary>
        public static IReadOnlyList<Pp719Note17_3Row> AllRows { get; } = Rows;

        public static Pp719Note17_3 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            // Each row is tested against all of its codes, and the first hit keeps it, so no row
            // is listed twice.
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            return new Pp719Note17_3
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note17_3/tekst_primechaniya_17_3_pp_719.txt", typeof(Pp719Note17_3Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
