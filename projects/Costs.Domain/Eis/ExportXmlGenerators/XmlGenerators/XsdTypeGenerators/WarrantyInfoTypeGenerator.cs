/*
 * Writes the warrantyInfo block from the purchase's quality-guarantee requirements, or nothing
 * when they are absent.
 */
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class WarrantyInfoTypeGenerator
    {
        public static void WarrantyInfoType(this XmlConstructor constructor, ОтправкаЗакупкиInfo отправкаЗакупкиInfo)
        {
            // A missing Закупка, planning or requirements object yields null through the
            // null-conditional chain. Any of them stops the method before warrantyInfo is opened.
            var гарантияКачества = отправкаЗакупкиInfo.Закупка?.ExplicitSpecifiedПланированиеЗакупки
                ?.ТребованияКГарантииКачества;

            if (гарантияКачества == null)
                return;

            using (constructor.AutoTag("warrantyInfo"))
            {
                // The three nodes are written in a fixed order: service, then manufacturer's
                // warranty, then term.
                constructor.NodeValue("warrantyServiceRequirement", гарантияКачества.Обслуживание);
                constructor.NodeValue("manufacturersWarrantyRequirement", гарантияКачества.ГарантияПроизводителя);
                constructor.NodeValue("warrantyTerm", гарантияКачества.Условия);
            }
        }
    }
}
