/*
 * Finds the rows of an embedded JSON table that apply to an OKPD2 code and pairs them with an
 * embedded legal text. The table is read once into a static list. Each Get call trims the code and
 * filters that list. The text file is read anew only when some row matched.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public static class Pp719Note23Provider
    {
        public static Pp719Note23 Get(string okpd2Code)
        {
            // Null input, empty input and whitespace-only input all end up empty here and return
            // null.
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // A row matches when any of its codes equals the input ordinally or when IsChildOf
            // accepts the input against it. Matched rows keep their file order.
            var matchedRows = Rows
                .Where(row => row.Okpd2Codes.Any(rowCode =>
                    string.Equals(code, rowCode, System.StringComparison.Ordinal)
                    || Costs.Decree.Dictionary.КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(code, rowCode, false)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note23
            {
                Rows = matchedRows,
                LegalText = EmbeddedFile.ReadAllText(
                    "Pp719Note23/tekst_primechaniya_23_pp_719.txt",
                    typeof(Pp719Note23Provider).GetTypeInfo().Assembly),
            };
        }

        private static readonly IReadOnlyList<Pp719Note23Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note23Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note23/note23-rows.json",
                    typeof(Pp719Note23Provider).GetTypeInfo().Assembly));
    }
}
