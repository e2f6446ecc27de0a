/*
 * Writes a preference element in the common namespace. It contains a reference to the preference
 * requirement by its short name, then the preference value, written through NotEmpty.
 */
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal static class PreferenseTypeGenerator
    {
        ///<summary> «NotificationPreferenseType»</summary>
        public static void CmnPreferenseType(this XmlConstructor constructor, string elementName, int? preferenceValue, string actualShortName)
        {
            using (constructor.AutoTag(elementName, null, false, "http://zakupki.gov.ru/oos/common/1"))
            {
                NotificationXmlGeneratorHelper.PrefsReqsRef(constructor, "preferenseRequirementInfo", actualShortName);

                constructor.NotEmpty.Decimal("prefValue", preferenceValue, null, false);
            }
        }
    }
}
