/*
 * Holds the rows of a table keyed by OKPD2 codes and returns, for one code, the rows that apply
 * together with a legal text. Both are read from files embedded in this assembly.
 * Pp719Note24Provider loads the JSON rows into a static list once. Get trims the input, filters
 * that list and only then reads the text file, so a code with no match costs no file read.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note24Row
    {
        /// <summary>
        /// Every row needs a non-null list here, because Get calls Any on it for each lookup.
        /// </summary>
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note24
    {
        public IReadOnlyList<Pp719Note24Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note24Provider
    {
        public static Pp719Note24 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // Ordinal comparison makes an exact match case-sensitive; otherwise IsChildOf decides.
            // One code can match several rows, which are returned in file order.
            var matchedRows = Rows
                .Where(row => row.Okpd2Codes.Any(rowCode =>
                    string.Equals(code, rowCode, System.StringComparison.Ordinal)
                    || Costs.Decree.Dictionary.КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(code, rowCode, false)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note24
            {
                Rows = matchedRows,
                LegalText = EmbeddedFile.ReadAllText(
                    "Pp719Note24/tekst_primechaniya_24_pp_719.txt",
                    typeof(Pp719Note24Provider).GetTypeInfo().Assembly),
            };
        }

        private static readonly IReadOnlyList<Pp719Note24Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note24Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note24/note24-rows.json",
                    typeof(Pp719Note24Provider).GetTypeInfo().Assembly));
    }
}
