/*
 * Formats a byte count for display. It divides by 1024 until the value is below 1024 or the last
 * of five unit entries is reached, then prints the value with that entry's decimal precision and
 * unit text.
 */
using System.Globalization;

namespace Costs.Presentation
{
    public static class FileSizeHelper
    {
        public static string FileSizeToSmartString(long size)
        {
            var sizes = new[]
            {
                new {Сокращение = "", Precision = 0},
                new {Сокращение = "", Precision = 0},
                new {Сокращение = "", Precision = 1},
                new {Сокращение = "", Precision = 1},
                new {Сокращение = "", Precision = 1}
            };

            var i = 0;
            var sz = (float) size;

            var dim = sizes[i];
            // Example: 5,242,880 is divided twice and reaches 5 at index 2, where precision is 1,
            // so it prints as "5.0" plus a space and that entry's text. Values past the last entry
            // stay scaled there and can exceed 1024.
            while ((sz >= 1024) && (i < sizes.Length - 1))
            {
                i++;
                sz /= 1024;
                dim = sizes[i];
            }

            // The culture's NumberFormat can be read-only, so it is cloned before the separators
            // are set. These are fixed as "." and a space, e.g. 1 234.5.
            var nfi = (NumberFormatInfo) CultureInfo.CurrentUICulture.NumberFormat.Clone();
            nfi.NumberDecimalDigits = dim.Precision;
            nfi.NumberDecimalSeparator = ".";
            nfi.NumberGroupSeparator = " ";

            return string.Format(nfi, "{0:N} {1}", sz, dim.Сокращение);
        }
    }
}
