/*
 * Marks a field with a short string, held in Value and set only by the constructor; ToString
 * returns that string unchanged, null included.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Справочники
{
    [AttributeUsage(AttributeTargets.Field)]
    public class AbbreviationOrCodeAttribute : Attribute
    {
        public string Value { get; private set;}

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
