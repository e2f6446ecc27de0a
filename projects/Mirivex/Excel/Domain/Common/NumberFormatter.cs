/*
 * Number helpers that parse with the current culture. ReformatNumber then writes the value in
 * en-US form, so under a decimal-comma culture "1,5" becomes "1.5".
 */
using System.Globalization;

namespace Mirivex.Excel.Domain.Common
{
    static class NumberFormatter
    {
        public static bool IsNumber(string value)
        {
            double result;
            return double.TryParse(value, out result);
        }
        public static string ReformatNumber(string value)
        {
            return double.Parse(value).ToString(new CultureInfo("en-US"));
        }
        public static double ExtractNumber(string value)
        {
            return double.Parse(value);
        }
    }
}
