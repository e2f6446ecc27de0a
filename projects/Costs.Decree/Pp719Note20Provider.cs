/*
 * Answers which note 20 rows apply to a product code. The embedded JSON row list is deserialized
 * once, at type initialization. On each call, Get trims the input, rejects blank values and runs
 * each row's codes through Okpd2Hierarchy with the input as the candidate descendant. It then
 * returns the matching rows with the note text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note20Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note20
    {
        public IReadOnlyList<Pp719Note20Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note20Provider
    {
        /// <summary>
        /// The list is shared by every call, so the rows inside it must not be modified through the
        /// returned result.
        /// </summary>
        private static readonly IReadOnlyList<Pp719Note20Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note20Row>>(
            EmbeddedFile.ReadAllText("Pp719Note20/note20-rows.json", typeof(Pp719Note20Provider).GetTypeInfo().Assembly));

        public static Pp719Note20 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            // No match returns null, not an empty Rows list.
            if (matching.Count == 0) return null;
            return new Pp719Note20
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note20/tekst_primechaniya_20_pp_719.txt", typeof(Pp719Note20Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
