using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Mirivex.Clr
{
    /// <summary>
    /// XmlSerializer round trips for EIS documents and settings held as XDocument or text.
    /// </summary>
    public static class XmlHelper
    {
        public static object Deserialize(Type type, XDocument xdoc)
        {
            using (var reader = xdoc.CreateReader())
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        public static T Deserialize<T>(XDocument xdoc)
        {
            return (T)Deserialize(typeof(T), xdoc);
        }

        public static T Deserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public static string Serialize<T>(T value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}
