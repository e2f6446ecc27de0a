/*
 * Builds the note 19 result for a product code from rows held in an embedded JSON file. The rows
 * are deserialized once, when the type is initialized, and every lookup shares them. Get trims the
 * code, keeps the rows where any listed code covers it according to Okpd2Hierarchy, and returns
 * them with the legal text, or null if the input is blank or nothing is covered.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note19Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note19
    {
        public IReadOnlyList<Pp719Note19Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note19Provider
    {
        private static readonly IReadOnlyList<Pp719Note19Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note19Row>>(
            EmbeddedFile.ReadAllText("Pp719Note19/note19-rows.json", typeof(Pp719Note19Provider).GetTypeInfo().Assembly));

        public static Pp719Note19 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            // The filtered rows keep their order from the JSON file, and a row with several
            // covering codes is still included only once.
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            return new Pp719Note19
            {
                Rows = matching,
                LegalText = EmbeddedFile.ReadAllText("Pp719Note19/tekst_primechaniya_19_pp_719.txt", typeof(Pp719Note19Provider).GetTypeInfo().Assembly)
            };
        }
    }
}
