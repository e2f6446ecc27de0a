/*
 * DigitsOnly removes every character that \d does not match, and in .NET \d also matches non-ASCII
 * Unicode digits. Null and empty input are returned unchanged.
 */
using System.Text.RegularExpressions;

namespace Costs.Licensing
{
    public static class StringExtensions
    {
        public static string DigitsOnly(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            Regex regex = new Regex("[^\\d]");
            return regex.Replace(str, "");
        }
    }
}
