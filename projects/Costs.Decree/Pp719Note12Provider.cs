/*
 * Finds the note 12 table rows that cover a product code and returns only rows, with no legal
 * text. The rows come from embedded JSON that is deserialized once when the type is initialized.
 * Matching goes through the local IsCodeOrDescendant, which adds one rule for the ancestor code
 * 28.4 on top of Okpd2Hierarchy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Costs.Decree.Dictionary;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public sealed class Pp719Note12Row
    {
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string NoteNumber { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string Notes { get; set; }
    }

    public sealed class Pp719Note12
    {
        public IReadOnlyList<Pp719Note12Row> Rows { get; set; }
    }

    public static class Pp719Note12Provider
    {
        private static readonly IReadOnlyList<Pp719Note12Row> Rows = JsonConvert.DeserializeObject<List<Pp719Note12Row>>(
            EmbeddedFile.ReadAllText("Pp719Note12/note12-rows.json", typeof(Pp719Note12Provider).GetTypeInfo().Assembly));

        public static Pp719Note12 Get(string okpd2Code)
        {
            var code = okpd2Code?.Trim();
            if (string.IsNullOrEmpty(code)) return null;
            var matching = Rows.Where(row => row.Okpd2Codes.Any(rowCode => IsCodeOrDescendant(code, rowCode))).ToList();
            if (matching.Count == 0) return null;
            return new Pp719Note12 { Rows = matching };
        }

        private static bool IsCodeOrDescendant(string code, string ancestorCode)
        {
            if (!Okpd2Hierarchy.IsCodeOrDescendant(code, ancestorCode)) return false;
            // Any other ancestor code is accepted as it is. So is a code exactly as long as 28.4,
            // and that length test also keeps the index below in range.
            if (ancestorCode != "28.4" || code.Length == ancestorCode.Length) return true;
            // For 28.4, the character right after the prefix decides. With 28.41 it is '1', so the
            // row matches. With a code that continues 28.40 it is '0', so the row is skipped even
            // though the hierarchy check passed.
            return code[ancestorCode.Length] != '0';
        }
    }
}
