/*
 * String helpers for joining URI parts, splitting, trimming and shortening text, normalising line
 * breaks, repeating text, and parsing decimals with chosen separators. The file also picks a
 * Russian noun form by count. Many methods map null input to null or an empty string. UriCombine
 * and SplitString call instance methods on their input, so null there throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mirivex.Clr.Standard;

namespace Mirivex.Clr
{
    public static class StringExtensions
    {
        public static string UriCombine(this string uri1, string uri2)
        {
            // All leading and trailing slashes are trimmed so that exactly one slash joins the
            // parts: "a/" and "/b" give "a/b".
            uri1 = uri1.TrimEnd('/');
            uri2 = uri2.TrimStart('/');

            return $"{uri1}/{uri2}";
        }

        public static List<string> SplitString(this string str, params char[] separators)
        {
            // Pieces are trimmed before empty ones are dropped, so " a, ,b " split on ',' gives
            // ["a", "b"].
            return str
                .Split(separators)
                .Select(x => x.Trim())
                .Where(x => x != string.Empty)
                .ToList();
        }

        public static string UpperFirstChar(this string str)
        {
            var result = "";
            if (!string.IsNullOrEmpty(str))
            {
                // ToUpper uses the current culture. Null or empty input gives an empty string, not
                // null.
                result = $"{str[0]}".ToUpper();
                if (str.Length > 1)
                    result += str.Substring(1);
            }
            return result;
        }

        public static string RestoreNewLineCharacters(this string str)
        {
            if (str == null)
                return null;

            // The lookbehind has zero width, so g1 is always empty and each \n not preceded by \r
            // becomes \r\n.
            var r1 = new Regex(@"(?<g1>(?<!\r))\n");
            // Matches \r followed by any character except \n and puts that character back after
            // \r\n, so "a\nb\rc" ends as "a\r\nb\r\nc". A lone \r at the very end has no following
            // character and stays.
            var r2 = new Regex(@"\r(?<g1>[^\n])");
            var result = r1.Replace(str, x =>
            {
                return x.Groups["g1"].Value + "\r\n";
            });
            result = r2.Replace(result, x =>
            {
                return "\r\n" + x.Groups["g1"].Value;
            });
            return result;
        }

        public static string RemoveAllNewLineCharacter(this string str)
        {
            if (str == null)
                return null;

            // Carriage returns are removed and line feeds become spaces, so "a\r\nb" gives "a b".
            return str.Replace("\r", null).Replace('\n', ' ');
        }

        public static string TrimLength(this string str, int maxLen)
        {
            // The result is exactly maxLen characters including the three dots: "abcdefgh" with 6
            // gives "abc...".
            if (str != null && str.Length > maxLen)
                return $"{str.Substring(0, maxLen - 3)}...";

            return str;
        }

        public static string NullAsEmpty(this string str)
        {
            return str ?? string.Empty;
        }

        public static bool IsNotEmpty(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }

        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static string IfNullOrWhiteSpace(this string self, string ifNullOrWhiteSpace)
        {
            return !string.IsNullOrWhiteSpace(self) ? self : ifNullOrWhiteSpace;
        }

        public static string RightN(this string str, int n)
        {
            // Null counts as length 0, so any n of at least 1 throws for null; "12345" with 2
            // gives "45".
            if ((str ?? "").Length < n || n < 1) throw new ArgumentOutOfRangeException(nameof(n));
            return str.Substring(str.Length - n, n);
        }

        public static string Repeat(this char @char, int width)
        {
            // Padding an empty string gives width copies of the character; a negative width makes
            // PadLeft throw ArgumentOutOfRangeException.
            return "".PadLeft(width, @char);
        }

        public static string Repeat(this string @string, int count)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));

            var output = new StringBuilder("", Maybe.WithStruct(@string, x => x.Length).GetValueOrDefault() * count);

            for (var i = 0; i < count; i++)
                output.Append(@string);

            return output.ToString();
        }

        public static decimal ToDecimalNotNull(this string str, string numberDecimalSeparator = ".", string numberGroupSeparator = "")
        {
            var value = str.ToNullableDecimal(numberDecimalSeparator, numberGroupSeparator);
            if (!value.HasValue)
                throw new InvalidOperationException(string.Format("Can't parse string '{0}' to decimal", str));

            return value.Value;
        }

        public static decimal? ToNullableDecimal(this string str, string numberDecimalSeparator = ".", string numberGroupSeparator = "")
        {
            // Builds a culture-independent format from the given separators, so the defaults read
            // "1.5" as 1.5 whatever the current culture is.
            var nfi = new System.Globalization.NumberFormatInfo()
            {
                NumberDecimalSeparator = numberDecimalSeparator,
                NumberGroupSeparator = numberGroupSeparator
            };

            decimal value;
            // Any failure, including null input, yields null. ToDecimal and ToDecimalNotNull turn
            // that null into InvalidOperationException.
            if (decimal.TryParse(str, System.Globalization.NumberStyles.Number, nfi, out value))
            {
                return value;
            }

            return (decimal?)null;
        }

        public static string Join(this IEnumerable<string> self, string separator)
        {
            return string.Join(separator, self);
        }

        public static string JoinWithoutEmpty(this string self, string right, string separator)
        {
            // Adds the separator only when both sides are non-empty: ("a", "b", "-") gives "a-b"
            // and ("", "b") gives "b".
            if (string.IsNullOrEmpty(self))
            {
                return right;
            }
            else
                return string.IsNullOrEmpty(right) ? self : self + separator + right;
        }

        public static string SafeTrim(this string self)
        {
            return self.IsNullOrEmpty() ? self : self.Trim();
        }

        public static decimal? ToDecimalNull(this string str)
        {
            decimal value;

            // Invariant culture reads "." as the decimal point and "," as the group separator, so
            // "1,234.5" gives 1234.5.
            if (!string.IsNullOrEmpty(str) && decimal.TryParse(str
                , System.Globalization.NumberStyles.Number
                , System.Globalization.CultureInfo.InvariantCulture
                , out value))
            {
                return value;
            }
            return null;
        }

        public static decimal ToDecimal(this string str
            , string numberDecimalSeparator = "."
            , string numberGroupSeparator = "")
        {
            var value = str.ToNullableDecimal(numberDecimalSeparator, numberGroupSeparator);
            if (!value.HasValue)
                throw new InvalidOperationException($"Can't parse string '{str}' to decimal");

            return value.Value;
        }

        public static string TrimExtraWhiteSpaces(this string str)
        {
            if (string.IsNullOrEmpty(str))
                return string.Empty;

            var len = str.Length;
            int dst = 0;
            // The output is never longer than the input, so a buffer of the input length is
            // enough.
            char[] chars = new char[len];

            bool trailingSpace = false;

            foreach (char c in str)
            {
                if (char.IsWhiteSpace(c))
                {
                    if (!trailingSpace)
                    {
                        // dst 0 means nothing has been written yet, which drops leading
                        // whitespace. Each whitespace run, tabs included, becomes one space, and a
                        // trailing run leaves one space, so "  a  b  " gives "a b ".
                        if (dst > 0)
                            chars[dst++] = ' ';
                        trailingSpace = true;
                    }
                }
                else
                {
                    trailingSpace = false;
                    chars[dst++] = c;
                }
            }

            return new string(chars, 0, dst);
        }

        /// <summary>
        /// The receiver is the form for 1; it is followed by the form for 2 to 4, the form for the
        /// rest, and then the count.
        /// </summary>
        public static string Склонение(this string _1_ending
            , string _2_3_4_ending
            , string _5_6_7_8_9_0_ending
            , int number)
        {
            // The last digit decides, by magnitude: 1 gives the first form, 2–4 the second, 0 and
            // 5–9 the third, so 23 gives the second; 11–14 in the last two digits give the third.
            var last = Math.Abs(number % 10);

            // In C# the remainder keeps the sign of number, so Math.Abs makes -12 and -21 follow
            // the same rule as 12 and 21.
            if (Math.Abs(number % 100) >= 11 && Math.Abs(number % 100) <= 14)
                return _5_6_7_8_9_0_ending;

            if (last == 1)
                return _1_ending;

            if (last >= 2 && last <= 4)
                return _2_3_4_ending;

            if (last == 0 || last >= 5)
                return _5_6_7_8_9_0_ending;

            return _1_ending;
        }
    }
}
