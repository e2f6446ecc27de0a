/*
 * Immutable pair of a value's classified type and the value to write into a cell.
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
}
