using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace Mirivex.Clr.Extensions
{
    /// <summary>
    /// Small helpers the autocomplete settings code calls: running an action on every element, and turning a loaded
    /// XmlDocument into an XDocument for the LINQ to XML deserializer.
    /// </summary>
    public static class CommonExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        public static XDocument ToXDocument(this XmlDocument document)
        {
            using (var reader = new XmlNodeReader(document))
            {
                reader.MoveToContent();
                return XDocument.Load(reader);
            }
        }
    }
}
