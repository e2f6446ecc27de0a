/*
 * Writes the purchase-object list of a 2020 notification, one purchaseObject element per
 * specification. Each element holds, in order: the classifier code block (OKPD2 or KTRU), name,
 * unit, optional customer quantities, price, quantity block, sum, product flags, type,
 * national-regime data and software flag. After all objects comes totalSum. The
 * undeterminable-quantity flag changes both the quantity block and the sum, while
 * размещаетУполномоченный adds customer quantities. The three namespace constants place nested
 * elements in the base, common and types namespaces.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal static class PurchaseObjects2020TypeGenerator
    {
        const string nsNcd = "http://zakupki.gov.ru/oos/base/1";
        const string nsCommon = "http://zakupki.gov.ru/oos/common/1";
        const string nsTypes = "http://zakupki.gov.ru/oos/types/1";

        /// <summary>
        /// The element order inside each purchaseObject follows the order of the calls below, so
        /// moving a call moves its element. An empty sequence still yields totalSum.
        /// </summary>
        public static void PurchaseObjects2020InnerElements(this XmlConstructor constructor, IEnumerable<СпецификацияЗакупки> спецификацияЗакупкиs, decimal нмцк, bool невозможноОпределитьКоличество, Func<СпецификацияЗакупки, ОкпдInfo> getОкпдInfoByСпецификация, bool размещаетУполномоченный, Заказчик заказчик)
        {
            foreach (var спецификация in спецификацияЗакупкиs)
            {
                using (constructor.AutoTag("purchaseObject", nsCommon, nsCommon))
                {
                    constructor.NotEmpty.NodeValue("externalSid", спецификация.ExternalSid);
                    // Only the OKPD2 and KTRU classifiers are handled. Any other value throws
                    // NotImplementedException carrying the classifier name, after purchaseObject
                    // and externalSid have already been started.
                    switch (спецификация.КлассификаторКода)
                    {
                        case КлассификаторКода.ОКПД2:
                        {
                            using (constructor.AutoTag("OKPD2"))
                            {
                                constructor.NodeValue("OKPDCode", спецификация.ОКПД, nsNcd);
                                constructor.NotEmpty.NodeValue("addCharacteristics", спецификация.МинимальныеТребования);
                                // The boolean arguments differ from the KTRU branch: the first two
                                // are false here and true there. Their meaning is defined by
                                // ХарактеристикиHelper.
                                ХарактеристикиHelper.Characteristics(constructor, спецификация.Характеристики, спецификация.ОбоснованиеТекстовыхХарактеристик, false, false, true, nsCommon);
                            }
                        }
                            break;
                        case КлассификаторКода.КТРУ:
                        {
                            using (constructor.AutoTag("KTRU"))
                            {
                                constructor.NodeValue("code", спецификация.КТРУ, nsNcd);
                                ХарактеристикиHelper.Characteristics(constructor, спецификация.Характеристики, спецификация.ОбоснованиеТекстовыхХарактеристик, true, true, true, nsCommon);

                                var okpdInfo = getОкпдInfoByСпецификация.Invoke(спецификация);
                                // A nested OKPD2 code is written under KTRU only when okpd info
                                // exists and its refinement is explicitly marked as not a parent
                                // code of the KTRU. A null info or a true flag writes nothing.
                                if (okpdInfo != null && okpdInfo.УточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру == false)
                                {
                                    using (constructor.AutoTag("OKPD2", nsCommon))
                                    {
                                        constructor.NodeValue("OKPDCode", okpdInfo.ОКПД2, nsNcd);
                                    }
                                }
                            }
                        }
                            break;
                        default:
                            throw new NotImplementedException(спецификация.КлассификаторКода.ToString());
                    }

                    // The description is capped at 2000 characters by LimitedString and written
                    // through NotEmpty.
                    constructor.NotEmpty.LimitedString("name", спецификация.Описание, 2000);

                    if (спецификация.ЕдиницаИзмерения != null)
                    {
                        constructor.OKEI(спецификация.ЕдиницаИзмерения, ns: nsTypes);
                    }

                    // When размещаетУполномоченный is set, a single customerQuantity for the given
                    // customer is written.
                    if (размещаетУполномоченный)
                    {
                        using (constructor.AutoTag("customerQuantities"))
                        using (constructor.AutoTag("customerQuantity"))
                        {
                            constructor.OrganizationRef("customer", заказчик);

                            // A missing Количество is written as 0.
                            constructor.Decimal11Digits("quantity", спецификация.Количество ?? 0.0M);
                        }
                    }

                    constructor.Decimal("price", спецификация.ЦенаЗаЕдиницу);

                    if (спецификация.РаботаИлиУслуга())
                    {
                        // For works and services only. QF is written only when the quantity is not
                        // given as text and is determinable; otherwise VTF. Example: a service
                        // with ИспользоватьКоличествоТекстом false and
                        // невозможноОпределитьКоличество false gives QF, and either one true gives
                        // VTF.
                        constructor.NodeValue("volumeSpecifyingMethod", спецификация.ИспользоватьКоличествоТекстом == false && !невозможноОпределитьКоличество ? "QF" : "VTF");
                    }

                    // The trademark block appears only for a non-empty trademark;
                    // isEquivalentDeliveryAllowed is written only when equivalents are allowed.
                    if (string.IsNullOrEmpty(спецификация.ТоварныйЗнак_ТоварныйЗнак) == false)
                    {
                        using (constructor.AutoTag("trademarkInfo"))
                        {
                            constructor.NodeValue("trademark", спецификация.ТоварныйЗнак_ТоварныйЗнак);
                            if (спецификация.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента)
                            {
                                constructor.NodeValue("isEquivalentDeliveryAllowed", true);
                            }
                        }
                    }

                    constructor.NotEmpty.NodeValue("serviceMarks", спецификация.ТоварныйЗнак_ЗнакиОбслуживания);

                    using (constructor.AutoTag("quantity"))
                    {
                        // There are four outcomes. An undeterminable work or service writes
                        // volumeTextForm 1, and undeterminable goods write undefined true. A
                        // determinable work or service with a text quantity writes that text, and
                        // anything else writes the numeric value, with a missing quantity as 0.
                        if (невозможноОпределитьКоличество)
                        {
                            if (спецификация.РаботаИлиУслуга())
                            {
                                constructor.NodeValue("volumeTextForm", 1);
                            }
                            else
                            {
                                constructor.Bool("undefined", true);
                            }
                        }
                        else
                        {
                            if (спецификация.РаботаИлиУслуга() && спецификация.ИспользоватьКоличествоТекстом)
                            {
                                constructor.NodeValue("volumeTextForm", спецификация.КоличествоТекстом);
                            }
                            else
                            {
                                constructor.Decimal11Digits("value", спецификация.Количество ?? 0.0M);
                            }
                        }
                    }

                    // When the quantity cannot be determined, the sum is the unit price instead of
                    // Сумма; a unit price of 150 gives a sum of 150 whatever the quantity.
                    if (невозможноОпределитьКоличество)
                    {
                        constructor.Decimal("sum", спецификация.ЦенаЗаЕдиницу);
                    }
                    else
                    {
                        constructor.Decimal("sum", спецификация.Сумма);
                    }

                    if (спецификация.МедИзделие == МедИзделиеEnum.МедИзделие)
                    {
                        constructor.Bool("isMedicalProduct", true);
                    }

                    // Any object type other than work, service or product maps to an empty string,
                    // which is then passed through NotEmpty.
                    var type =
                    спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Работа ? "WORK"
                        : спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Услуга ? "SERVICE"
                        : спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар ? "PRODUCT"
                        : "";
                    constructor.NotEmpty.NodeValue("type", type);

                    НацРежимUniversalGenerator.WriteНацРежим(constructor, спецификация);

                    // isSoftware needs preinstalled software, where null counts as no. It also
                    // needs a national-regime value carrying at least one of the two software-kind
                    // flags.
                    if (спецификация.ПредустановленоПО == true)
                    {
                        if (спецификация.НацРежим.HasValue)
                        {
                            if (спецификация.НацРежим.Value.HasFlag(ОграниченияПоНацРежиму.ВидПО_СоЗначенияПП731) || спецификация.НацРежим.Value.HasFlag(ОграниченияПоНацРежиму.ВидПО_ВыбраноЗаказчиком))
                            {
                                constructor.NodeValue("isSoftware", true);
                            }
                        }
                    }
                }
            }

            // totalSum is the нмцк argument itself, not a total of the per-object sums, and it
            // sits after every purchaseObject.
            constructor.Decimal("totalSum", нмцк, nsCommon);
        }
    }
}
