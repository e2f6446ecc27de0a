/*
 * Finds the note 13 table rows that apply to a product code. The rows are loaded once from
 * embedded JSON during type initialization and shared by all calls. Get trims the code, filters
 * the rows with the input as the first argument and each row code as the second, and returns the
 * matches with the note text from a second embedded resource.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note13Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note13
    {
        public IReadOnlyList<Pp719Note13Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note13Provider
    {
        private static readonly IReadOnlyList<Pp719Note13Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note13Row>>(
            EmbeddedFile.ReadAllText("Pp719Note13/note13-rows.json", typeof(Pp719Note13Provider).GetTypeInfo().Assembly));

        public static Pp719Note13 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            // A row is kept only once even if several of its codes match, and the rows stay in
            // their JSON order.
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            return new Pp719Note13
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note13/tekst_primechaniya_13_pp_719.txt", typeof(Pp719Note13Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
