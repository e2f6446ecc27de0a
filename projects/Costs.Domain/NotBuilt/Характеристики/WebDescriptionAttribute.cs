/*
 * Attribute holding one string, fixed by the constructor and read back through Value.
 */
using System;
namespace Costs.Domain.Характеристики
{
    public class WebDescriptionAttribute : Attribute
    {
        public string Value { get; }

        public WebDescriptionAttribute(string value)
        {
            Value = value;
        }
    }
}
