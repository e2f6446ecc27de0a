/*
 * Finds which rows of an embedded JSON table cover an OKPD2 code and returns them as a
 * Pp719Note27, each row carrying its own legal text. The rows are parsed once into a static list.
 * Get trims the code and tests each row's codes for an ordinal equal or an IsChildOf hit.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note27Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note27
    {
        public IReadOnlyList<Pp719Note27Row> Rows { get; set; }
    }

    public static class Pp719Note27Provider
    {
        public static Pp719Note27 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // An exact match needs identical characters, case included. Any other relation is left
            // to IsChildOf, called with false as its third argument.
            var matchedRows = Rows
                .Where(row => row.Okpd2Codes.Any(sourceCode =>
                    string.Equals(code, sourceCode, System.StringComparison.Ordinal)
                    || Costs.Decree.Dictionary.КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(code, sourceCode, false)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                // When no row matches, the result is null, not an empty Rows list.
                return null;
            }

            return new Pp719Note27
            {
                Rows = matchedRows,
            };
        }

        private static readonly IReadOnlyList<Pp719Note27Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note27Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note27/note27-rows.json",
                    typeof(Pp719Note27Provider).GetTypeInfo().Assembly));
    }
}
