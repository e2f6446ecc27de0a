/*
 * Field attribute recording one enum member as a parent value; the constructor rejects null with
 * ArgumentNullException and non-enum values with ArgumentException.
 */
using System;

namespace Mirivex.Clr.Standard
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ParentAttribute : Attribute
    {
        public object Value { get; private set; }
        public ParentAttribute(object value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (!(value is Enum))
                throw new ArgumentException("Аргумент аттрибута Parent должен быть элементом перечисления", nameof(value));

            this.Value = value;
        }
    }
}
