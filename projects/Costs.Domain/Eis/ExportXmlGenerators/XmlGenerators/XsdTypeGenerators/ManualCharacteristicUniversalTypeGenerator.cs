/*
 * Writes a manually entered characteristic: its name, its type as a number, and an optional
 * filling-instruction code. A values element follows, and each quality and quantity value inside
 * it is passed to KTRUCharacteristicValueUniversalType.
 */
using Mirivex.Clr;
using Costs.Domain.Характеристики;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class ManualCharacteristicUniversalTypeGenerator
    {
        /// <summary>
        /// The outer element is opened without descendantsNamespace. That namespace is only handed
        /// down to the value elements.
        /// </summary>
        public static void ManualCharacteristicWithSidsType(this XmlConstructor constructor, string elementName,
            ХарактеристикаОбъектаЗакупки manХар, bool genCharacteristicsFillingInstruction, string descendantsNamespace = "http://zakupki.gov.ru/oos/common/1")
        {
            using (constructor.AutoTag(elementName))
            {
                constructor.NodeValue("name", manХар.Наименование);
                // The enum is cast to int, so the node carries the underlying numeric value of
                // Тип.
                constructor.NodeValue("type", (int) manХар.Тип);
                // The instruction needs both a value on Инструкция and the caller's flag. Its
                // element sits in the base/1 namespace, unlike its siblings.
                if (manХар.Инструкция.HasValue && genCharacteristicsFillingInstruction)
                {
                    using (constructor.AutoTag("characteristicsFillingInstruction", null, false, "http://zakupki.gov.ru/oos/base/1"))
                    {
                        constructor.NodeValue("code", manХар.Инструкция.Value.GetEisCode());
                    }
                }
                CharacteristicValues(constructor, manХар, descendantsNamespace);
            }
        }

        /// <summary>
        /// The values element is opened even when both collections are empty.
        /// </summary>
        private static void CharacteristicValues(this XmlConstructor constructor, ХарактеристикаОбъектаЗакупки хар, string descendantsNamespace = "http://zakupki.gov.ru/oos/common/1")
        {
            using (constructor.AutoTag("values"))
            {
                // All quality values are written before all quantity values, each as a "value"
                // element. The two kinds are never interleaved.
                foreach (var качественнаяХарактеристика in хар.КачественныеЗначения.WithEnumerable())
                {
                    constructor.KTRUCharacteristicValueUniversalType("value", качественнаяХарактеристика, descendantsNamespace);
                }

                foreach (var количественнаяХарактеристика in хар.КоличественныеЗначения.WithEnumerable())
                {
                    constructor.KTRUCharacteristicValueUniversalType("value", количественнаяХарактеристика, descendantsNamespace);
                }
            }
        }
    }
}
