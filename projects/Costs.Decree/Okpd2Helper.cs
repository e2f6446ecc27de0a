/*
 * Classifies item code strings by shape using regular expressions, and by fixed code prefixes.
 * Every check trims the input first and returns false for null, so callers can pass raw user text.
 */
using System.Text.RegularExpressions;
using System.Linq;

namespace Costs.Decree
{
    public static class Okpd2Helper
    {
        private static readonly string _okpd2Regex = @"^\d{2}(\.|(\.\d{2}\.\d{2}\.\d{1,3}|\.\d{2}\.\d{1,2}(\.)?|\.\d{1,2}(\.?)))?$";
        private static readonly string _ktruRegex = @"^\d{2}.\d{2}.\d{2}.\d{3}-(\d)+$";
        private static readonly string _esklpRegex = @"^\d{2}.\d{2}.\d{2}.\d{3}-\d{6}-\d-\d{5}-0{13}$";

        private static readonly string[] NmckDrugPrefixes = new[] { "21.20.1", "21.20.21", "21.20.22" };
        private static readonly string[] NmckMedPrefixes = new[] { "32.50", "26.60.1", "21.20.23" };

        public static bool IsOkpd2(string itemCode)
        {
            if (string.IsNullOrWhiteSpace(itemCode))
                return false;

            return Regex.IsMatch(itemCode.Trim(), _okpd2Regex);
        }

        public static bool IsKtru(string itemCode)
        {
            if (string.IsNullOrWhiteSpace(itemCode))
                return false;

            return Regex.IsMatch(itemCode.Trim(), _ktruRegex);
        }

        public static bool IsEsklp(string itemCode)
        {
            if (string.IsNullOrWhiteSpace(itemCode))
                return false;

            return Regex.IsMatch(itemCode.Trim(), _esklpRegex);
        }

        public static bool IsDrugCode(string itemCode)
        {
            return NmckDrugPrefixes.Any(s => itemCode?.Trim().StartsWith(s) ?? false);
        }

        public static bool IsNmckMedCode(string itemCode)
        {
            return NmckMedPrefixes.Any(a => itemCode?.Trim().StartsWith(a) ?? false);
        }
    }
}
