/*
 * Holds XML corrections for documents from the procurement registry. ModifyXml returns its input
 * as is. ModifyOKEIRef moves the code and name under dosageInfo/dosageOKEI from the types
 * namespace to the base namespace, keeping their text.
 */
using System.Xml.Linq;

namespace Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml
{
    public static class XDocumentCorrector44
    {
        public static XDocument ModifyXml(XDocument oosDoc)
        {
            return oosDoc;
        }

        private static void ModifyOKEIRef(XElement element)
        {
            var dosageInfoElement = element.Element("{http://zakupki.gov.ru/oos/types/1}dosageInfo");
            // Null-conditional access means a missing dosageInfo or dosageOKEI skips both
            // replacements.
            var dosageOKEIElement = dosageInfoElement?.Element("{http://zakupki.gov.ru/oos/types/1}dosageOKEI");
            var codeElement = dosageOKEIElement?.Element("{http://zakupki.gov.ru/oos/types/1}code");
            if (codeElement != null)
            {
                var codeValue = codeElement.Value;
                // The replacement carries only the text value. Attributes and child elements of
                // the old element are not copied.
                codeElement.ReplaceWith(new XElement("{http://zakupki.gov.ru/oos/base/1}code", codeValue));
            }
            var nameElement = dosageOKEIElement?.Element("{http://zakupki.gov.ru/oos/types/1}name");
            if (nameElement != null)
            {
                var nameValue = nameElement.Value;
                nameElement.ReplaceWith(new XElement("{http://zakupki.gov.ru/oos/base/1}name", nameValue));
            }
        }
    }
}
