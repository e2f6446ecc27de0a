/*
 * Builds a record of text fields by reflection from an XML item and an optional violation element.
 * Each public property is matched by its lowercased name against the lowercased local names of the
 * element's descendants, and the text of the first match becomes its value. The violation element
 * is read after the item, so a field found in both takes the violation's value. Status then gains
 * a readable label, which ИсполнениеНедействительно tests, and ToString prints each property as a
 * lowercased "name: value" line.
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
            // Every declared property is a string, which lets FillFromXElement assign element text
            // to any of them with SetValue.
            var propertyInfos = GetType().GetProperties();
            FillFromXElement(item, propertyInfos);
            if (violation != null)
            {
                FillFromXElement(violation, propertyInfos);
            }
            // A null Status falls to the default case and stays null, and an unknown code such as
            // "X" stays as it is, while "P" becomes "P (Размещено)".
            string parsedStatus = ParseStatus(Status);
            if (parsedStatus != Status)
            {
                Status = Status + " (" + parsedStatus + ")";
            }
        }

        public bool ИсполнениеНедействительно()
        {
            // Uses StartsWith because the constructor has already turned "I" into "I
            // (Недействительно)"; a null Status gives false.
            return Status?.StartsWith("I") ?? false;
        }

        public void MarkAsTerminationUnavailableForCurrentCertificate()
        {
            Description = "Сведения о расторжении существуют, но ЕИС не выгружает их с текущим сертификатом, так как сведения размещены другим заказчиком.";
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            var propInfos = GetType().GetProperties();
            foreach (var propInfo in propInfos)
            {
                var propName = propInfo.Name.ToLower();
                var propValue = propInfo.GetValue(this);
                sb.AppendLine(string.Format("{0}: {1}",propName, propValue));
            }
            return sb.ToString();
        }

        private void FillFromXElement(XElement element, PropertyInfo[] propertyInfos)
        {
            foreach (var propertyInfo in propertyInfos)
            {
                var propertyName = propertyInfo.Name.ToLower();
                // Descendants leaves out the element itself and runs in document order, so a later
                // element with the same name is ignored.
                var element2 = element.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower() == propertyName);
                if (element2 != null)
                {
                    propertyInfo.SetValue(this, element2.Value);
                }
            }
        }

        private string ParseStatus(string status)
        {
            switch(status)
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
