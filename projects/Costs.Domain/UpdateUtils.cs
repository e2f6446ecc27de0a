/*
 * Defines an exception that carries a ValidationResult, plus the model of an update feed.
 * UpdateInfo wraps a list of UpdateItem, and ParseList builds those items from an XML document.
 * Each item holds a version, a release date, links, a changelog and an EAP flag. In JSON the
 * version travels as text through VersionString, because Version itself is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;

namespace Costs.Domain
{
    public class ValidationErrorsException : Exception
    {
        public ValidationErrorsException(ValidationResult validationResult)
        {
            ValidationResult = validationResult;
        }

        public ValidationResult ValidationResult { get; set; }
    }
    
    public class UpdateInfo
    {
        public UpdateInfo() { }

        /// <summary>
        /// ToList takes a snapshot of the sequence; the parameterless constructor leaves Items
        /// null.
        /// </summary>
        public UpdateInfo(IEnumerable<UpdateItem> items)
        {
            Items = items.ToList();
        }

        public List<UpdateItem> Items { get; set; }
    }

    public class UpdateItem
    {
        public UpdateItem() { }

        public UpdateItem(Version version, DateTime date, string link, string updateLink, string changelog)
        {
            Version = version;
            Date = date;
            Link = link;
            UpdateLink = updateLink;
            Changelog = changelog;
        }

        [JsonIgnore]
        public Version Version { get; set; }

        public string VersionString
        {
            get => Version.ToString();
            // System.Version parsing needs at least major.minor; for example "2.5" parses while
            // "2" throws.
            set => Version = new Version(value);
        }

        public DateTime Date { get; set; }

        public string Link { get; set; }
        public string UpdateLink { get; set; }
        public string Changelog { get; set; }
        
        public bool EAP { get; set; }

        public static IEnumerable<UpdateItem> ParseList(XmlDocument doc)
        {
            var res = new List<UpdateItem>();
            // Only version elements that have both number and date attributes are parsed; all
            // others are skipped without error.
            foreach (XmlElement node in doc.SelectNodes("updateinfo/version[@number][@date]"))
                res.Add(Parse(node));
            return res;
        }

        private static UpdateItem Parse(XmlElement node)
        {
            var number = new Version(node.GetAttribute("number"));

            // The date must match dd.MM.yyyy exactly, with a two-digit day and month; any other
            // layout throws FormatException.
            var date = DateTime.ParseExact(node.GetAttribute("date"), "dd.MM.yyyy", null);

            // The link and changelog children are required: if either is absent, the indexer
            // yields null and reading InnerText throws. The updatelink child is optional.
            var link = node["link"].InnerText;
            var updateLinkNode = node["updatelink"];
            string updateLink = null;
            if (updateLinkNode != null)
                updateLink = updateLinkNode.InnerText;

            // EAP depends only on whether an eap child exists; its content is ignored.
            var eap = node["eap"] != null;
            var changelog = node["changelog"].InnerText;

            return new UpdateItem(number, date, link, updateLink, changelog) {EAP = eap};
        }

        public override string ToString()
        {
            return $"Версия {Version} ({Date:dd.MM.yyyy})";
        }
    }
}
