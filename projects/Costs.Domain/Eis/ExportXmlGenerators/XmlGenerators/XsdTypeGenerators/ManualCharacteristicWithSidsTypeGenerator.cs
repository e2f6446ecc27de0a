/*
 * Writes a hand-entered characteristic as an element holding its name, its numeric type, an
 * optional filling-instruction code in the base/1 namespace, and a values block. Each value is
 * written through the KTRUCharacteristicValueWithSidsType overloads.
 */
using Mirivex.Clr;
using Costs.Domain.Характеристики;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class ManualCharacteristicWithSidsTypeGenerator
    {
        public static void ManualCharacteristicWithSidsType(this XmlConstructor constructor, string elementName, ХарактеристикаОбъектаЗакупки manХар)
        {
            using(constructor.AutoTag(elementName))
            {
                constructor.NodeValue("name", manХар.Наименование);
                // The enum is written as its integer value.
                constructor.NodeValue("type", (int)manХар.Тип);

                // The instruction element appears only when Инструкция is set, and its code comes
                // from GetEisCode.
                if (manХар.Инструкция != null)
                    using (constructor.AutoTag("characteristicsFillingInstruction", ns: "http://zakupki.gov.ru/oos/base/1"))
                        constructor.NodeValue("code", manХар.Инструкция.Value.GetEisCode());

                CharacteristicValues(constructor, manХар);
            }
        }

        private static void CharacteristicValues(XmlConstructor constructor, ХарактеристикаОбъектаЗакупки хар)
        {
            // Qualitative values are written before quantitative ones, each as its own value
            // element.
            using(constructor.AutoTag("values"))
            {
                foreach (var качVal in Maybe.WithEnumerable(хар.КачественныеЗначения))
                {
                    constructor.KTRUCharacteristicValueWithSidsType("value", качVal);
                }
                foreach (var колVal in Maybe.WithEnumerable(хар.КоличественныеЗначения))
                {
                    constructor.KTRUCharacteristicValueWithSidsType("value", колVal);
                }
            }
        }
    }
}
