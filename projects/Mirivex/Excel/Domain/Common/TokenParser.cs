/*
 * Classifies a value for writing into a cell and caps long strings. GetTokenType checks in this
 * order: null, the numeric primitives and decimal, DateTime, bool, a blank or whitespace string
 * form, and otherwise String. So 0 is Numeric while "  " is Blank.
 */
using System;

namespace Mirivex.Excel.Domain.Common
{
    public class TokenParser
    {
        private const int MAX_STRING_LENGTH = 32767;

        public TokenParsedResult Parse(object tokenValue)
        {
            var type = GetTokenType(tokenValue);
            if (type == TokenParsedType.String)
            {
                // Non-string values classified as String, such as a char, are stored as their
                // string form.
                return new TokenParsedResult(type, GetTrimmedString(Convert.ToString(tokenValue)));
            }
            else
            {
                return new TokenParsedResult(type, tokenValue);
            }
        }

        /// <summary>
        /// Strings longer than 32767 characters are cut to 32764 characters plus "...", so the
        /// result is exactly 32767 long.
        /// </summary>
        private string GetTrimmedString(string str) => str.Length > MAX_STRING_LENGTH ? str.Substring(0, (MAX_STRING_LENGTH - 3)) + "..." : str;

        public static TokenParsedType GetTokenType(object tokenValue)
        {
            if (tokenValue == null)
            {
                return TokenParsedType.Blank;
            }
            else if (tokenValue is sbyte || tokenValue is short || tokenValue is int || tokenValue is long
                     || tokenValue is byte || tokenValue is ushort || tokenValue is uint || tokenValue is ulong
                     || tokenValue is float || tokenValue is double || tokenValue is decimal)
            {
                return TokenParsedType.Numeric;
            }
            else if (tokenValue is DateTime)
            {
                return TokenParsedType.DateTime;
            }
            else if (tokenValue is bool)
            {
                return TokenParsedType.Boolean;
            }
            else if (string.IsNullOrWhiteSpace(Convert.ToString(tokenValue)))
            {
                return TokenParsedType.Blank;
            }
            else
            {
                return TokenParsedType.String;
            }
        }
    }
}
