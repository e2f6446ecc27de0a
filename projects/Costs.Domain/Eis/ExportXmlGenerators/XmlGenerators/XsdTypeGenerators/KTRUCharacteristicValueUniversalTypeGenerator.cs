/*
 * Writes one purchase characteristic value into an XML element through XmlConstructor extension
 * overloads. A quality value becomes a single qualityDescription node. A quantity value gets an
 * optional OKEI unit and then either a rangeSet or a valueSet. Range bounds from both range
 * branches go through ValueRangeInner, which writes each bound, and its notation, only when that
 * bound is present.
 */
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class KTRUCharacteristicValueUniversalTypeGenerator
    {
        /// <summary>
        /// Quality overload: it writes only the description text, under the descendantsNamespace
        /// (common/1 unless the caller passes another).
        /// </summary>
        public static void KTRUCharacteristicValueUniversalType(this XmlConstructor constructor, string elementName, ЗначениеКачественнойХарактеристикиЗакупки качVal, string descendantsNamespace = "http://zakupki.gov.ru/oos/common/1")
        {
            using (constructor.AutoTag(elementName, descendantsNamespace))
            {
                constructor.NodeValue("qualityDescription", качVal.ОписаниеКачественнойХарактеристики);
            }
        }


        /// <summary>
        /// Quantity overload: the unit comes first, then exactly one of rangeSet or valueSet,
        /// chosen by УказанДиапазон.
        /// </summary>
        public static void KTRUCharacteristicValueUniversalType(this XmlConstructor constructor, string elementName, ЗначениеКоличественнойХарактеристикиЗакупки колVal, string descendantsNamespace= "http://zakupki.gov.ru/oos/common/1")
        {
            using (constructor.AutoTag(elementName, descendantsNamespace))
            {
                // The null-conditional makes a null ЕдиницаИзмерения compare as not equal to
                // false, so the OKEI node is skipped both when the unit is null and when it is
                // empty. The last OKEI argument is true only when descendantsNamespace equals the
                // common/1 default.
                if (колVal.ЕдиницаИзмерения?.IsEmpty == false)
                {
                    constructor.OKEI(колVal.ЕдиницаИзмерения, "OKEI", "http://zakupki.gov.ru/oos/types/1",
                        descendantsNamespace == "http://zakupki.gov.ru/oos/common/1");
                }

                if (колVal.УказанДиапазон)
                {
                    // The invalid case returns from inside the outer using, so that scope is still
                    // disposed. The element then holds at most the OKEI node and no rangeSet.
                    if (!колVal.IsValid())
                        return;

                    using (constructor.AutoTag("rangeSet"))
                    {
                        if (колVal.ДиапазонЗначений.IsВнешний())
                        {
                            using (constructor.AutoTag("outValueRange"))
                            {
                                // The inversion is applied to a copy made by CreateCopy, not to
                                // колVal.ДиапазонЗначений itself, before the bounds are written
                                // under outValueRange.
                                var inverted = колVal.ДиапазонЗначений.CreateCopy();
                                inverted.Invert();
                                ValueRangeInner(constructor, inverted);
                            }
                        }
                        else
                        {
                            using (constructor.AutoTag("valueRange"))
                            {
                                var диапазон = колVal.ДиапазонЗначений;
                                ValueRangeInner(constructor, диапазон);
                            }
                        }
                    }
                }
                else
                {
                    using (constructor.AutoTag("valueSet"))
                    {
                        // A null КонкретноеЗначение is written as decimal default, so a missing
                        // value exports as concreteValue 0.
                        constructor.Decimal11Digits("concreteValue", колVal.КонкретноеЗначение ?? default);
                        return;
                    }
                }
            }
           
        }

        /// <summary>
        /// Each side is handled on its own. minMathNotation needs both MinLimit and Min, and it is
        /// written before min. With Min set but no MinLimit, only min is written. With MinLimit set
        /// but no Min, nothing is written for that side. Max follows the same rules.
        /// </summary>
        private static void ValueRangeInner(this XmlConstructor constructor, ДиапазонЗначений диапазон)
        {
            if (диапазон.MinLimit.HasValue)
            {
                if (диапазон.Min.HasValue)
                {
                    constructor.NodeValue("minMathNotation", диапазон.MinLimit.ToExportString());
                }
            }

            if (диапазон.Min.HasValue)
            {
                constructor.Decimal11Digits("min", диапазон.Min.Value);
            }

            if (диапазон.MaxLimit.HasValue)
            {
                if (диапазон.Max.HasValue)
                {
                    constructor.NodeValue("maxMathNotation", диапазон.MaxLimit.ToExportString());
                }
            }

            if (диапазон.Max.HasValue)
            {
                constructor.Decimal11Digits("max", диапазон.Max.Value);
            }
        }
    }
}
