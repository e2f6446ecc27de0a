/*
 * Writes a procurement characteristic value as an XML element. A qualitative value becomes a
 * single qualityDescription child. A quantitative value gets an optional OKEI unit, then either a
 * rangeSet or a valueSet holding one concrete value. Both public overloads use the caller's
 * element name and the common/1 namespace, and range bounds are written through ValueRangeInner.
 */
using Mirivex.Clr;
using Costs.Domain.Характеристики;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class KTRUCharacteristicValueWithSidsTypeGenerator
    {
        public static void KTRUCharacteristicValueWithSidsType(this XmlConstructor constructor, string elementName, ЗначениеКачественнойХарактеристикиЗакупки качVal)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                constructor.NodeValue("qualityDescription", качVal.ОписаниеКачественнойХарактеристики);
            }
        }
        
        public static void KTRUCharacteristicValueWithSidsType(this XmlConstructor constructor, string elementName, ЗначениеКоличественнойХарактеристикиЗакупки колVal)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                // The ?. with == false means that a null unit and an empty unit both skip the OKEI
                // child.
                if (колVal.ЕдиницаИзмерения?.IsEmpty == false)
                    constructor.OKEI(колVal.ЕдиницаИзмерения, baseTag: "OKEI", ns: "http://zakupki.gov.ru/oos/types/1");

                if(колVal.УказанДиапазон)
                {
                    // An invalid range ends the method before rangeSet is written, so the element
                    // keeps only the OKEI child, if one was written.
                    if (!колVal.IsValid())
                        return;

                    using (constructor.AutoTag("rangeSet"))
                    {
                        // An outer range is inverted and then written under outValueRange. Invert
                        // is called on the result of CreateCopy, not on the characteristic's own
                        // ДиапазонЗначений.
                        if (колVal.ДиапазонЗначений.IsВнешний())
                        {
                            using (constructor.AutoTag("outValueRange"))
                            {
                                var незначения = колVal.ДиапазонЗначений.CreateCopy();
                                незначения.Invert();
                                ValueRangeInner(constructor, незначения);
                            }
                        }
                        else
                        {
                            using (constructor.AutoTag("valueRange"))
                            {
                                var значения = колVal.ДиапазонЗначений;
                                ValueRangeInner(constructor, значения);
                            }
                        }
                    }
                }
                else
                {
                    using(constructor.AutoTag("valueSet"))
                        constructor.Decimal11Digits("concreteValue", колVal.КонкретноеЗначение ?? 0m);
                }
            }
        }

        /// <summary>
        /// Writes each bound as an optional notation node followed by its value. For example,
        /// MinLimit set, Min 5 and Max null yields minMathNotation, then min 5, and no max nodes. A
        /// limit without its bound writes nothing.
        /// </summary>
        private static void ValueRangeInner(XmlConstructor constructor, ДиапазонЗначений диапазон)
        {
            if (диапазон.MinLimit != null && диапазон.Min != null)
                constructor.NodeValue("minMathNotation", ДиапазонЗначенийFormatter.ToExportString(диапазон.MinLimit));

            if (диапазон.Min != null)
                constructor.Decimal11Digits("min", диапазон.Min.Value);

            if (диапазон.MaxLimit != null && диапазон.Max != null)
                constructor.NodeValue("maxMathNotation", ДиапазонЗначенийFormatter.ToExportString(диапазон.MaxLimit));
                
            if (диапазон.Max != null)
                constructor.Decimal11Digits("max", диапазон.Max.Value);
        }
    }
}
