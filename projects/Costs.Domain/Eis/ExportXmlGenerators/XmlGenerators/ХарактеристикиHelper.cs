/*
 * Writes a characteristics element for a purchase object through an XmlConstructor.
 * Catalogue-based characteristics that have values come first, but only when genRef is set. Manual
 * text-form characteristics follow in every case, and the reason for text characteristics comes
 * last when genReasons is set. Both groups are sorted by Order and then by Id, so the output order
 * is stable.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Характеристики;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators
{
    internal static class ХарактеристикиHelper
    {
        // ReSharper disable once InconsistentNaming
        public static void Characteristics
        (
            this XmlConstructor constructor,
            ICollection<ХарактеристикаОбъектаЗакупки> характеристики,
            string обоснованиеТекстовыхХарактеристик,
            bool genRef,
            bool genReasons,
            bool genCharacteristicsFillingInstruction,
            string descendantsNamespace = "http://zakupki.gov.ru/oos/common/1"
        )
        {
            // A single generator instance is reused for every catalogue characteristic written
            // below.
            var ktruCharUniversalTypeGenerator = new RefKTRUCharacteristicUniversalTypeGenerator(constructor);
            // The using block closes the characteristics element after all child entries and the
            // reason have been written.
            using (constructor.AutoTag("characteristics", null, true))
            {
                if (genRef)
                {
                    foreach (var x in
                             характеристики
                                //Толи ошибка в xls-е, толи дурацкая логика. По идее должна быть одна
                                //"Сведения о характеристиках товара (работы, услуги), если выбрана позиция каталога" в позиции плана закупки,
                                //но реализовали как-то так как-то так
                                .Where(h => h.ИзСправочника && h.ЕстьЗначенияХарактеристик())
                                .OrderBy(x => x.Order)
                                .ThenBy(x => x.Id))
                    {
                        using (constructor.AutoTag("characteristicsUsingReferenceInfo"))
                        {
                            ktruCharUniversalTypeGenerator.Generate(x, descendantsNamespace: descendantsNamespace);
                            // The filling instruction is written only when the characteristic has
                            // one and the caller enabled it.
                            if (x.Инструкция.HasValue && genCharacteristicsFillingInstruction)
                            {
                                // This element uses the base namespace rather than the one passed
                                // in descendantsNamespace.
                                using (constructor.AutoTag("characteristicsFillingInstruction",
                                    descendantsNamespace: "http://zakupki.gov.ru/oos/base/1"))
                                {
                                    constructor.NodeValue("code", x.Инструкция.Value.GetEisCode());
                                }
                            }
                        }
                    }
                }

                // Only non-catalogue characteristics are selected here, so no characteristic is
                // written twice, and this group does not depend on genRef.
                foreach (var y in
                         характеристики
                             .Where(h => !h.ИзСправочника)
                             .OrderBy(x => x.Order)
                             .ThenBy(x => x.Id))
                {
                    ManualCharacteristicUniversalTypeGenerator.ManualCharacteristicWithSidsType(constructor,
                        "characteristicsUsingTextForm", y,
                        genCharacteristicsFillingInstruction, descendantsNamespace);
                }

                if (genReasons)
                {
                    // Placed after all characteristic entries, inside the characteristics element.
                    constructor.NotEmpty.NodeValue("addCharacteristicInfoReason",
                        обоснованиеТекстовыхХарактеристик);
                }
            }
        }

        // ReSharper restore InconsistentNaming
    }
}
