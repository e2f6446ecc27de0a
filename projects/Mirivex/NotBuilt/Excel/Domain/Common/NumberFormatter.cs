/*
 * Checks, converts and extracts numbers from strings, parsing with the current culture's rules.
 */
using System.Globalization;

namespace Mirivex.Excel.Domain.Common
{
    internal static class NumberFormatter
    {
        public static bool IsNumber(string value)
        {
            double newNumber;
            return double.TryParse(value, out newNumber);
        }

        public static string ReformatNumber(string value)
        {
            // Parses with the current culture, then writes the number with en-US formatting, which
            // uses a dot decimal separator.
            return double.Parse(value).ToString(new CultureInfo("en-US"));
        }

        public static double ExtractNumber(string value)
        {
            return double.Parse(value);
        }
    }
}
