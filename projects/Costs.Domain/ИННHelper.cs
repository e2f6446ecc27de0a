/*
 * Validates an ИНН string: it must be non-empty, contain only '0' to '9', and be 10 or 12
 * characters long with matching check digits. Each check digit is a weighted digit sum taken mod
 * 11 and then mod 10. A failure either throws or returns false, depending on throwOnError.
 */
using System;
using System.Linq;

namespace Costs.Domain
{
    public class ИННHelper
    {
        /// <summary>
        /// Each check digit uses a suffix of this table. The 10-digit form starts at index 2 (9
        /// weights), the 12-digit first check at index 1 (10 weights), and the second check at
        /// index 0 (11 weights).
        /// </summary>
        private static readonly int[] _koef = { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };

        public static bool ПроверитьИНН(string ИНН, bool throwOnError = true)
        {
            if (string.IsNullOrEmpty(ИНН))
            {
                if (throwOnError)
                    throw new ArgumentNullException("ИНН", "Не задан ИНН");
                return false;
            }

            if (!ИНН.All(c => c >= '0' && c <= '9'))
            {
                if (throwOnError)
                    throw new ArgumentException("ИНН содержит недопустимые символы");
                return false;
            }

            if (ИНН.Length == 10)
            {
                // Example: for 123456789 the sum is 2+8+30+12+25+54+28+48+72 = 279, 279 % 11 = 4,
                // and 4 % 10 = 4, so 1234567894 passes. The final % 10 turns a remainder of 10
                // into 0.
                if (ИНН[9] - '0' == ИНН.Take(9).Select((c, idx) => (c - '0') * _koef[idx + 2]).Sum()%11%10)
                    return true;

                if (throwOnError)
                    throw new ArgumentException("Не совпадает контрольная цифра ИНН");
                return false;
            }
            if (ИНН.Length == 12)
            {
                // Both check digits must match, and the second sum includes the first check digit
                // as its tenth input.
                if (ИНН[10] - '0' == ИНН.Take(10).Select((c, idx) => (c - '0') * _koef[idx + 1]).Sum()%11%10)
                    if (ИНН[11] - '0' == ИНН.Take(11).Select((c, idx) => (c - '0') * _koef[idx]).Sum()%11%10)
                        return true;

                if (throwOnError)
                    throw new ArgumentException("Не совпадает контрольная цифра ИНН");
                return false;
            }

            if (throwOnError)
                throw new ArgumentException("ИНН должен состоять из 10 или 12 цифр");

            return false;
        }
    }
}
