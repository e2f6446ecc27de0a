/*
 * Returns the rows of an embedded JSON table whose OKPD2 codes match a given code. Each row also
 * records extra columns and its own legal text. Rows load once into a static list. Get trims the
 * code, keeps rows with an ordinal-equal code or an IsChildOf hit, and returns them in file order,
 * or null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note29Row
    {
        /// <summary>
        /// An integer property: when the JSON omits it, deserialization leaves it at 0.
        /// </summary>
        public int SourceRow { get; set; }
        public string TextCell { get; set; }
        public string SourceCode { get; set; }
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note29
    {
        public IReadOnlyList<Pp719Note29Row> Rows { get; set; }
    }

    public static class Pp719Note29Provider
    {
        public static Pp719Note29 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // The lambda's sourceCode is each entry of Okpd2Codes, not the SourceCode property.
            // Only Okpd2Codes decides a match, through an ordinal equal or IsChildOf.
            var matchedRows = Rows
                .Where(row => row.Okpd2Codes.Any(sourceCode =>
                    string.Equals(code, sourceCode, System.StringComparison.Ordinal)
                    || Costs.Decree.Dictionary.КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(code, sourceCode, false)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note29
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note29Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note29Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note29/note29-rows.json",
                    typeof(Pp719Note29Provider).GetTypeInfo().Assembly));
    }
}
