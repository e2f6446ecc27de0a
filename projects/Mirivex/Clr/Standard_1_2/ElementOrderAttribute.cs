/*
 * Attribute that attaches a settable integer Order to a field.
 */
using System;

namespace Mirivex.Clr.Standard_1_2
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ElementOrderAttribute : Attribute
    {
        public int Order { get; set; }
    }
}
