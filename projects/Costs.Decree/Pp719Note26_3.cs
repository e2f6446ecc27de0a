/*
 * Returns the rows of an embedded JSON table that apply to an OKPD2 code. A row applies if, by
 * Okpd2Hierarchy.IsCodeOrDescendant, the code falls under one of its included codes and under none
 * of its excluded ones. The table is loaded into a static list once, before its first use, and is
 * shared by every call.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Decree
{
    public sealed class Pp719Note26_3Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public IReadOnlyList<string> ExcludedOkpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
        public string LegalText { get; set; }
    }

    public sealed class Pp719Note26_3
    {
        public IReadOnlyList<Pp719Note26_3Row> Rows { get; set; }
    }

    public static class Pp719Note26_3Provider
    {
        public static Pp719Note26_3 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // Where preserves file order, and the filter runs over all rows, so several rows can
            // come back for one code.
            var matchedRows = Rows
                .Where(row =>
                    row.Okpd2Codes.Any(sourceCode =>
                        Okpd2Hierarchy.IsCodeOrDescendant(code, sourceCode))
                    && !row.ExcludedOkpd2Codes.Any(excludedCode =>
                        Okpd2Hierarchy.IsCodeOrDescendant(code, excludedCode)))
                .ToList();
            if (matchedRows.Count == 0)
            {
                return null;
            }

            return new Pp719Note26_3
            {
                Rows = matchedRows,
            };
        }

        /// <summary>
        /// A failure to read or parse the file surfaces as a TypeInitializationException on the
        /// first call to Get.
        /// </summary>
        private static readonly IReadOnlyList<Pp719Note26_3Row> Rows =
            JsonConvert.DeserializeObject<List<Pp719Note26_3Row>>(
                EmbeddedFile.ReadAllText(
                    "Pp719Note26_3/note26_3-rows.json",
                    typeof(Pp719Note26_3Provider).GetTypeInfo().Assembly));
    }
}
