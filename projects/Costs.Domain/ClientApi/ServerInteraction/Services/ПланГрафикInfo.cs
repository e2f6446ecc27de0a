/*
 * Parses ПланГрафикInfo records from an XML document, one for each plangraphics/plangraphic
 * element, and formats a record as a text line. Text fields are read as element strings.
 * structured, version, year and updatedate go through the Bind extension, each with its own
 * converter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Mirivex.Clr;
using static System.Xml.XPath.Extensions;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ПланГрафикInfo
    {
        public string RegNum { get; set; }
        public string Customer { get; set; }
        public string Owner { get; set; }
        public string CustomerRegNum { get; set; }
        public string OwnerRegNum { get; set; }
        public int Version { get; set; }
        public int Year { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool Structured { get; set; }

        /// <summary>
        /// The query is lazy: nodes are parsed only as the result is enumerated, so parse errors
        /// surface during iteration rather than at this call.
        /// </summary>
        public static IEnumerable<ПланГрафикInfo> LoadList(XDocument document)
        {
            return from node in document.XPathSelectElements("plangraphics/plangraphic")
                select ПланГрафикInfoFromNode(node);
        }

        private static ПланГрафикInfo ПланГрафикInfoFromNode(XElement node)
        {
            return new ПланГрафикInfo
            {
                Customer = (string)node.Element("customer"),
                Owner = (string)node.Element("owner"),
                CustomerRegNum = (string)node.Element("customerRegNum"),
                OwnerRegNum = (string)node.Element("ownerRegNum"),
                RegNum = (string)node.Element("regnum"),
                Structured = node.Bind("structured", s => "1".Equals(s)),
                Version = node.Bind("version", int.Parse),
                Year = node.Bind("year", int.Parse),
                UpdateDate = node.Bind("updatedate", s => 
                    DateTime.ParseExact(s, "dd-MM-yyyy", null))
            };
        }

        public override string ToString()
        {
            return $"Год: {Year}, версия: {Version}. Реестровый номер: {RegNum}";
        }
    }
}
