/*
 * Writes the plan-schedule reference element, whose plan2020Number and position2020Number children
 * are attempted only when at least one of the two strings is non-empty.
 */
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class TenderPlan2020InfoTypeGenerator
    {
        public static void TenderPlan2020Info(this XmlConstructor constructor, string elementName,
            string реестровыйНомерПланаГрафикаЯвный, string номерПозицииВПланеГрафике)
        {
            using (constructor.AutoTag(elementName, null, true, "http://zakupki.gov.ru/oos/common/1"))
            {
                // When both strings are null or empty, nothing is written inside the element.
                if (!string.IsNullOrEmpty(реестровыйНомерПланаГрафикаЯвный) || !string.IsNullOrEmpty(номерПозицииВПланеГрафике))
                {
                    constructor.NotEmpty.NodeValue("plan2020Number", реестровыйНомерПланаГрафикаЯвный);
                    constructor.NotEmpty.NodeValue("position2020Number", номерПозицииВПланеГрафике);
                }
            }
        }
    }
}
