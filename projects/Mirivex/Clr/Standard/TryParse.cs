/*
 * Parsing wrappers that return null instead of throwing when the text is not a valid number.
 */
using System;

namespace Mirivex.Clr.Standard
{
    public static class TryParse
    {
        public static int? TryParseInt32(string value)
        {
            int i = 0;
            // Uses the current culture. Null, empty and out-of-range text all fail.
            if (!int.TryParse(value, out i))
                return null;

            return i;
        }

        public static long? TryParseInt64(string value)
        {
            long i = 0;
            if (!long.TryParse(value, out i))
                return null;

            return i;
        }

        public static decimal? TryParseDecimal(string value, IFormatProvider formatProvider)
        {
            decimal i;
            // NumberStyles.Number allows a sign, surrounding whitespace, a decimal point and group
            // separators as formatProvider defines them.
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value
                , System.Globalization.NumberStyles.Number
                , formatProvider
                , out i))
            {
                return i;
            }

            return null;
        }
    }
}
