/*
 * Attaches an abbreviation or code string to a field, the only allowed target; the string is kept
 * in Value and ToString returns it unchanged, null included.
 */
using System;

namespace Costs.Domain.Справочники
{
    /// <summary>
    ///     Атрибут AbbreviationOrCode хранит аббревиатуру или код объекта
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AbbreviationOrCodeAttribute : Attribute
    {
        public string Value { get; private set; }

        public AbbreviationOrCodeAttribute(string value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
