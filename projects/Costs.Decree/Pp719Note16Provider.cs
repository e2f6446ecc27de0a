/*
 * Looks up the note 16 table rows for a product code. The embedded JSON rows are read once, when
 * the type is initialized, into a shared list. Get trims and validates the code, then keeps each
 * row where any of its codes is the input's code or an ancestor of it. It returns null when no row
 * qualifies, and otherwise returns the rows with the embedded note text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note16Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note16
    {
        public IReadOnlyList<Pp719Note16Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note16Provider
    {
        /// <summary>
        /// An exception while reading or deserializing here surfaces as a type initialization
        /// failure on the first use of the provider.
        /// </summary>
        private static readonly IReadOnlyList<Pp719Note16Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note16Row>>(
            EmbeddedFile.ReadAllText("Pp719Note16/note16-rows.json", typeof(Pp719Note16Provider).GetTypeInfo().Assembly));

        public static Pp719Note16 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            // Callers get null, never an empty result, when the code falls outside every row.
            if (matching.Count == 0) return null;
            return new Pp719Note16
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note16/tekst_primechaniya_16_pp_719.txt", typeof(Pp719Note16Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
