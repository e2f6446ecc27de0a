/*
 * Writes a modification element made of a free-text description followed by the change reason. The
 * reason is delegated to Notification2020ChangeReason, so the reasonInfo element is nested inside
 * this one, after info.
 */
using Costs.Domain.Изменения;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal static class Notification2020ModificationTypeGenerator
    {
        ///<summary> «Notification2020ModificationType» (ЭИС "Тип: «Информация об изменениях (EIS-44 Notification 2020)»"</summary>
        public static void Notification2020Modification(this XmlConstructor constructor, string elementName, string описание, ОснованиеВнесенияИзменений основание)
        {
            using (constructor.AutoTag(elementName))
            {
                constructor.NodeValue("info", описание);

                constructor.Notification2020ChangeReason("reasonInfo", основание);
            }
        }
    }
}
