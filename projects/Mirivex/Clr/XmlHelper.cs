/*
 * Turns XML text or an XDocument into objects, and objects into indented XML text, with
 * XmlSerializer; the generic overloads cast the result of the Type overloads, and each call builds
 * a new serializer.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Mirivex.Clr
{
    /// <summary>
    /// XML (de)serialization of objects with XmlSerializer: from and to a string or an XDocument.
    /// </summary>
    public static class XmlHelper
    {
        public static T Deserialize<T>(string xml)
        {
            return (T)Deserialize(typeof(T), xml);
        }

        public static object Deserialize(Type type, string xml)
        {
            using (var reader = new StringReader(xml))
            {
                // XmlSerializer throws InvalidOperationException when the XML does not fit the
                // type.
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        public static T Deserialize<T>(this XDocument document)
        {
            return (T)Deserialize(typeof(T), document);
        }

        public static object Deserialize(Type type, XDocument document)
        {
            using (var reader = document.CreateReader())
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        public static string Serialize(object value)
        {
            var builder = new StringBuilder();
            // The serializer uses the runtime type of value, so value must not be null; the writer
            // is disposed before ToString so everything is flushed, and the text starts with a
            // declaration naming UTF-16.
            using (var writer = XmlWriter.Create(builder, new XmlWriterSettings { Indent = true }))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }
            return builder.ToString();
        }
    }
}
