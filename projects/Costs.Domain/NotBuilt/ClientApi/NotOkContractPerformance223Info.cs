/*
 * Describes a contract performance entry that failed to load from XML. Reflection fills every
 * string property from the first descendant element whose local name matches the property name,
 * ignoring case. A violation element, if given, is read second and overrides matching values.
 * Status codes get a readable label appended, and ToString dumps all properties.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Costs.ClientApi
{
    public class NotOkContractPerformance223Info
    {
        public string Guid { get; private set; }
        public string EntityName { get; private set; }
        public string RegNumber { get; private set; }
        public string Version { get; private set; }
        public string PublicationDateTime { get; private set; }
        public string Status { get; private set; }
        public string ItemResult { get; private set; }
        public string Code { get; private set; }
        public string Level { get; private set; }
        public string Description { get; private set; }

        public NotOkContractPerformance223Info(XElement item, XElement violation = null)
        {
            // Names are matched in lower case, so Guid is filled from guid or GUID at any depth;
            // absent elements leave the property null.
            PropertyInfo[] propertyInfos = GetType().GetProperties();
            FillFromXElement(item, propertyInfos);

            if (violation != null)
            {
                FillFromXElement(violation, propertyInfos);
            }

            // Example: status "P" becomes "P (Размещено)"; unknown codes come back unchanged, so
            // no label is added.
            var status = ParseStatus(Status);
            if (status != Status)
            {
                Status = Status + " (" + status + ")";
            }
        }

        /// <summary>
        /// Checks the raw code prefix, which still works after the label is appended, as in "I
        /// (Недействительно)"; Status must be non-null here.
        /// </summary>
        public bool ИсполнениеНедействительно()
        {
            return Status.StartsWith("I");
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (PropertyInfo propertyInfo in GetType().GetProperties())
            {
                var propertyName = propertyInfo.Name.ToLower();
                var value = propertyInfo.GetValue(this);
                sb.AppendLine($"{propertyName}: {value}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Takes the first match in document order among all descendants, not only direct children.
        /// </summary>
        private void FillFromXElement(XElement element, PropertyInfo[] propertyInfos)
        {
            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                var propertyName = propertyInfo.Name.ToLower();
                var xElement = element.Descendants()
                    .FirstOrDefault(x => x.Name.LocalName.ToLower() == propertyName);
                if (xElement != null)
                {
                    propertyInfo.SetValue(this, xElement.Value);
                }
            }
        }

        private string ParseStatus(string status)
        {
            switch (status)
            {
                case "F":
                    return "Редактирование";
                case "P":
                    return "Размещено";
                case "I":
                    return "Недействительно";
                case "M":
                    return "Изменение";
                default:
                    return status;
            }
        }
    }
}
