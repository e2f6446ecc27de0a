/*
 * Decides whether one code equals or lies under another by a string prefix test, after both codes
 * pass a shape check.
 */
using System;
using System.Linq;

namespace Costs.Decree
{
    internal static class Okpd2Hierarchy
    {
        public static bool IsCodeOrDescendant(string code, string ancestorCode)
        {
            var trimmedCode = code?.Trim();
            var trimmedAncestorCode = ancestorCode?.Trim();

            if (!IsCompleteCode(trimmedCode) || !IsCompleteCode(trimmedAncestorCode))
            {
                return false;
            }

            // Ordinal prefix only: "26.20.11" is under "26.20", and also under "26.2".
            return trimmedCode.StartsWith(trimmedAncestorCode, StringComparison.Ordinal);
        }

        private static bool IsCompleteCode(string code)
        {
            // Rejects empty codes, codes with any character other than digits and dots, and codes
            // with a leading or trailing dot.
            if (string.IsNullOrEmpty(code)
                || !code.All(character => char.IsDigit(character) || character == '.')
                || code[0] == '.'
                || code[code.Length - 1] == '.')
            {
                return false;
            }

            return code.IndexOf("..", StringComparison.Ordinal) < 0;
        }
    }
}
