using System;
using System.Xml.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Reading typed values from child elements of an XML node.
    /// </summary>
    public static class XElementExtensions
    {
        /// <summary>
        /// The text of the child element <paramref name="name"/> passed through <paramref name="convert"/>;
        /// the type's default when the element is missing.
        /// </summary>
        public static T Bind<T>(this XElement node, XName name, Func<string, T> convert)
        {
            var element = node.Element(name);
            return element == null ? default(T) : convert(element.Value);
        }
    }
}
