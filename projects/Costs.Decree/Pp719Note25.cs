/*
 * Returns the rows of an embedded JSON table whose OKPD2 codes cover a given code, together with a
 * legal text from a second embedded file. The rows are deserialized once into a static list shared
 * by all calls. Get returns null when the trimmed input is blank or nothing matches. Otherwise it
 * builds a new Pp719Note25 around a fresh list of the matches.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note25Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note25
    {
        public IReadOnlyList<Pp719Note25Row> Rows { get; set; }
        public string LegalText { get; set; }
    }

    public static class Pp719Note25Provider
    {
        public static Pp719Note25 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // Matching rests wholly on Okpd2Hierarchy.IsCodeOrDescendant. It is checked against
            // each code of a row until one passes.
            var matchedRows = Rows
                .Where(row => row.Okpd2Codes.Any(rowCode =>
                    Okpd2Hierarchy.IsCodeOrDescendant(code, rowCode)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note25
            {
                Rows = matchedRows,
                LegalText = EmbeddedFile.ReadAllText(
                    "Pp719Note25/tekst_primechaniya_25_pp_719.txt",
                    typeof(Pp719Note25Provider).GetTypeInfo().Assembly),
            };
        }

        /// <summary>
        /// A failure to read or parse the file surfaces as a TypeInitializationException on first
        /// use of the provider.
        /// </summary>
        private static readonly IReadOnlyList<Pp719Note25Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note25Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note25/note25-rows.json",
                    typeof(Pp719Note25Provider).GetTypeInfo().Assembly));
    }
}
