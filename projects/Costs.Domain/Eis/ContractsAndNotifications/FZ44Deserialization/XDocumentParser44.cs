/*
 * Turns an export XDocument into a Scheme.Fz44.export object and pairs it with extra information:
 * the publish time zone offset in whole hours and a hash supplied by the caller. Deserialization
 * uses one XmlSerializer, built lazily and shared by every parser instance. The offset is read
 * separately from the raw XML by a shared extractor. The extractor tries two XPath locations in
 * order and takes the first element whose text ends in a recognizable zone designator.
 */
namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    using System;
    using System.Linq;
    using Costs.Eis.Scheme;
    using Costs.Eis.Scheme.Fz44;
    using MoreLinq;
    using Mirivex.Clr;
    using Mirivex.Domain.Standard_1_2;
    using System.Xml;
    using System.Xml.Linq;
    using System.Text.RegularExpressions;
    using System.Runtime.CompilerServices;
    using System.Linq.Expressions;
    using System.Xml.XPath;

    public class XDocumentParser44 : IImportDocumentParser<Scheme.Fz44.export, AdditionalEisXmlInfo>
    {
        /// <summary>
        /// The Lazy default mode (ExecutionAndPublication) builds the serializer at most once, even
        /// under concurrent first use.
        /// </summary>
        static Lazy<System.Xml.Serialization.XmlSerializer> serializer = new Lazy<System.Xml.Serialization.XmlSerializer>(
            () => new System.Xml.Serialization.XmlSerializer(typeof(Scheme.Fz44.export)));

        /// <summary>
        /// Некоторые document-маппинги тяжелые и запуск сериализации любого document занимает не меньше секунды.
        /// Чтобы пользователь не мучился, вызываем Warmup.
        /// </summary>
        public static void Warmup()
        {
            // Reading Value forces the serializer to be built; the local variable itself is never
            // used.
            var serializer = XDocumentParser44.serializer.Value;
        }

        public (Scheme.Fz44.export, AdditionalEisXmlInfo) ParseDocument(XDocument eisDoc, string xdocHash)
        {
            Scheme.Fz44.export parsedDoc;
            // CreateReader streams over the in-memory tree, so the XML is not reparsed from text.
            // The reader is disposed before the offset is extracted, and the offset read works on
            // the same XDocument independently.
            using (var xmlReader = eisDoc.CreateReader())
            {
                // Deserialize throws InvalidOperationException if the root element does not fit
                // the export mapping.
                parsedDoc = (Scheme.Fz44.export)serializer.Value.Deserialize(xmlReader);
            }

            var additionalInfo = new AdditionalEisXmlInfo
            {
                PublishUtcOffset = ExtractPublishUtcOffet(eisDoc),
                XmlFileHash = xdocHash
            };

            return (parsedDoc, additionalInfo);
        }

        private static int? ExtractPublishUtcOffet(XDocument eisDoc)
        {
            return Xml44UtcOffsetExtractor.ExtractPublishUtcOffset(eisDoc);
        }
    }

    /// <summary>
    /// Достаем utcOffset из даты в разных полях. Формат значения может отличаться (2019-02-06T15:05:39.421000000+03:00 и 2019-02-16T12:03:44.945714286Z оба ок и даже без милисекунд ок)
    /// </summary>
    static class Xml44UtcOffsetExtractor
    {
        /// <summary>
        /// A single Extractor is shared by all callers and holds its namespace table, XPaths and
        /// regex.
        /// </summary>
        static Extractor SingletonExtractor = new Extractor();

        public static int? ExtractPublishUtcOffset(XDocument xdoc)
        {
            return SingletonExtractor.ExtractPublishUtcOffset(xdoc);
        }

        class Extractor
        {
            XmlNamespaceManager namespaceManager;
            string[] publishXpaths;
            /// <summary>
            /// Matches either a Z or a sign with two hour digits, optional minutes, and the end of
            /// the string. Group 1 captures the hours. Minutes are matched but ignored, so "+05:30"
            /// yields 5.
            /// </summary>
            System.Text.RegularExpressions.Regex dateTimeRegex = new System.Text.RegularExpressions.Regex("Z|[+-](\\d\\d)(:\\d\\d)?$");

            public Extractor()
            {
                namespaceManager = new XmlNamespaceManager(new NameTable());
                // These prefixes are used only by the XPaths below and must match the namespaces
                // of the elements those XPaths select.
                namespaceManager.AddNamespace("ept", "http://zakupki.gov.ru/oos/EPtypes/1");
                namespaceManager.AddNamespace("t", "http://zakupki.gov.ru/oos/types/1");
                namespaceManager.AddNamespace("exp", "http://zakupki.gov.ru/oos/export/1");

                // Order sets priority: publishDTInEIS under commonInfo of any child of export is
                // tried first, and docPublishDate is the fallback.
                publishXpaths = new[]
                {
                    "/exp:export/*/ept:commonInfo/ept:publishDTInEIS"
                    ,"/exp:export/*/t:docPublishDate"
                };
            }

            public int? ExtractPublishUtcOffset(XDocument xdoc)
            {
                foreach (var currentPath in publishXpaths)
                {
                    // XPathSelectElement returns only the first matching element. If no element
                    // matches, the loop moves on to the next path.
                    var element = xdoc.XPathSelectElement(currentPath, namespaceManager);
                    if (element != null)
                    {
                        var res = ExtractUtcOffsetFromElement(element);
                        // An element that exists but carries no readable offset does not end the
                        // search; the next path is still tried.
                        if (res != null)
                            return res;
                    }
                }
                return null;
            }

            int? ExtractUtcOffsetFromElement(XElement el)
            {
                // A self-closing element such as <publishDTInEIS/> has no content and yields null.
                if (el.IsEmpty)
                    return null;
                var text = el.Value;
                var match = dateTimeRegex.Match(text);
                if (!match.Success || match.Groups.Count < 2 || match.Captures.Count != 1)
                    return null;
                var capped = match.Captures[0];
                // "2019-02-16T12:03:44.945714286Z" matches on Z and yields 0, before group 1 is
                // examined.
                if (capped.Value.StartsWith("Z"))
                    return 0;
                var sign = capped.Value.Substring(0, 1);
                if (sign != "-" && sign != "+")
                    return null;
                // For "2019-02-06T15:05:39.421000000+03:00", group 1 is "03", which parses to 3.
                if (!match.Groups[1].Success || !int.TryParse(match.Groups[1].Value, out int offsetVal))
                    return null;
                if (sign == "+")
                    return offsetVal;
                // "-05:00" yields -5.
                if (sign == "-")
                    return -offsetVal;
                return null;
            }
        }
    }
}
