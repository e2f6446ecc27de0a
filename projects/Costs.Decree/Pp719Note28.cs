/*
 * Maps an OKPD2 code to the rows of an embedded JSON table that cover it, each with its own legal
 * text. The JSON is deserialized into a static list once per process. Get filters that list on
 * each call and returns null for blank input or when no row matches.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note28Row
    {
        public string SourceCode { get; set; }
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note28
    {
        public IReadOnlyList<Pp719Note28Row> Rows { get; set; }
    }

    public static class Pp719Note28Provider
    {
        public static Pp719Note28 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // Here sourceCode is each entry of Okpd2Codes, not the row's SourceCode property. A
            // row passes on an ordinal equal or an IsChildOf hit; for example, input "25.99"
            // passes against an entry "25.99".
            var matchedRows = Rows
                .Where(row => row.Okpd2Codes.Any(sourceCode =>
                    string.Equals(code, sourceCode, System.StringComparison.Ordinal)
                    || Costs.Decree.Dictionary.КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(code, sourceCode, false)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note28
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note28Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note28Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note28/note28-rows.json",
                    typeof(Pp719Note28Provider).GetTypeInfo().Assembly));
    }
}
