/*
 * Writes the reason for a notification change as at most one of three sub-elements, chosen in a
 * fixed priority: the customer's decision, then a control authority's prescription, then a court
 * decision.
 */
using Costs.Domain;
using Costs.Domain.Изменения;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal static class Notification2020ChangeReasonTypeGenerator
    {
        ///<summary> «Notification2020ChangeReasonType» (ЭИС "Тип: «Основание внесения изменений (EIS-44 Notification 2020)»")</summary>
        public static void Notification2020ChangeReason(this XmlConstructor constructor, string elementName, ОснованиеВнесенияИзменений основание)
        {
            using (constructor.AutoTag(elementName))
            {
                // The checks run in order, so if several reasons are set only the first non-null
                // one is written. If none is set, the element is emitted with no content.
                if (основание.ПоРешениюЗаказчика != null)
                {
                    // The tag is opened and closed explicitly rather than through AutoTag, so
                    // CloseTag has to stay after Date.
                    constructor
                        .OpenTag("responsibleDecisionInfo")
                        .Date("decisionDate", основание.ПоРешениюЗаказчика.ДатаРешения)
                        .CloseTag();
                }
                else if (основание.ПредписаниеОрганаКонтроля != null)
                {
                    constructor.AuthorityPrescription("authorityPrescriptionInfo", основание.ПредписаниеОрганаКонтроля);
                }
                else if (основание.РешениеСуда != null)
                {
                    constructor.CourtDecision("courtDecisionInfo", основание.РешениеСуда);
                }
            }
        }
    }
}
