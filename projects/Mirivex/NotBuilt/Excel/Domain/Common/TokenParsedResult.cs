/*
 * Classifies a cell value as blank, numeric, date-time, boolean or string, and returns it paired
 * with that type. Parse calls GetTokenType first. Only string results are then converted and
 * trimmed, so values of every other type are returned unchanged.
 */
using System;

namespace Mirivex.Excel.Domain.Common
{
    public class TokenParsedResult
    {
        public TokenParsedType Type { get; private set; }
        public object Value { get; private set; }

        public TokenParsedResult(TokenParsedType type, object value)
        {
            Value = value;
            Type = type;
        }
    }

    public class TokenParser
    {
        /// <summary>
        /// Works out to 32767 characters.
        /// </summary>
        private const int MAX_STRING_LENGTH = 32 * 1024 - 1;

        public TokenParsedResult Parse(object tokenValue)
        {
            var tokenParsedType = GetTokenType(tokenValue);
            if (tokenParsedType == TokenParsedType.String)
                return new TokenParsedResult(tokenParsedType, GetTrimmedString(Convert.ToString(tokenValue)));

            return new TokenParsedResult(tokenParsedType, tokenValue);
        }

        private string GetTrimmedString(string str)
        {
            if (str.Length > MAX_STRING_LENGTH)
                return str.Substring(0, MAX_STRING_LENGTH - 3) + "...";
            return str;
        }

        public static TokenParsedType GetTokenType(object tokenValue)
        {
            // The checks run in order: null, numeric primitives, DateTime, bool, then text. A
            // value of any other type is judged by its string form.
            if (tokenValue == null)
                return TokenParsedType.Blank;
            if (tokenValue is sbyte
                || tokenValue is short
                || tokenValue is int
                || tokenValue is long
                || tokenValue is byte
                || tokenValue is ushort
                || tokenValue is uint
                || tokenValue is ulong
                || tokenValue is float
                || tokenValue is double
                || tokenValue is decimal)
            {
                return TokenParsedType.Numeric;
            }

            if (tokenValue is DateTime)
                return TokenParsedType.DateTime;
            if (tokenValue is bool)
                return TokenParsedType.Boolean;
            // Values whose string form is empty or whitespace count as blank. So do strings that
            // contain only spaces, not just null.
            if (string.IsNullOrWhiteSpace(Convert.ToString(tokenValue)))
                return TokenParsedType.Blank;
            // Anything left, including char and enum values, is treated as text.
            return TokenParsedType.String;
        }
    }
}
