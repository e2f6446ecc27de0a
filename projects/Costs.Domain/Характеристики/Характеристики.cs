/*
 * Declares a parameterless exception type and two attributes, each storing the string passed to
 * its constructor in a read-only Value property.
 */
using Newtonsoft.Json;
using System;


namespace Costs.Domain.Характеристики
{
    public class ParseКоличествоException : Exception
    {
        public ParseКоличествоException() { }
    }

    public class WebDescriptionAttribute : System.Attribute
    {
        public WebDescriptionAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
    public class FullDescriptionAttribute : Attribute
    {
        public FullDescriptionAttribute(string value)
        { Value = value; }
        public string Value { get; }
    }
}
