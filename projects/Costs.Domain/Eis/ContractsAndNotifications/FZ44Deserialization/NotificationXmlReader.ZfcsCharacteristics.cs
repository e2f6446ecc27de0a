/*
 * Builds a purchase specification (СпецификацияЗакупки) for one purchase object of a notification.
 * There are two builders: one reads EOKOU notification types, the other takes field values the
 * caller has already extracted from zfcs lots. Both resolve unit, quantity, unit price and sum
 * under the same joint-purchase rules, then set classifier codes and characteristics. For zfcs
 * KTRU items, ParseAllCharacteristicsZfcs merges reference and manual characteristic lists; each
 * value goes through ParseZfcsCharacteristicValues and the ParseМинимальнаяГраница /
 * ParseМаксимальнаяГраница overloads. A null result from either builder means a joint purchase has
 * no quantity for the given customer.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Характеристики;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds a specification from one EOKOU purchase object. Returns null when the purchase is
        /// joint, the quantity is defined, and GetPurchaseQuantityOld yields no quantity for the
        /// customer with the given registry number.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromEOKOU(purchaseObjectsTypePurchaseObject purchaseObject,
            notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug,
            notificationEOKOUPFTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            // A purchase counts as joint only with two or more customer requirement entries; a
            // null array or a single entry means an ordinary purchase.
            var совместнаяЗакупка = notificationInfo.customerRequirementsInfo != null &&
                                    notificationInfo.customerRequirementsInfo.Length > 1;
            var quantityUndefined = notDrug.quantityUndefined;
            // Prefers the requirement whose customer registry number matches and falls back to the
            // first entry, so an unmatched number still gets a requirement whenever the array is
            // non-empty. requirementInfo is used only for the max-price fallback below.
            var requirementInfo = notificationInfo.customerRequirementsInfo?.FirstOrDefault(x => x.customer.regNum == реестровыйНомерВспзЗаказчика)
                                  ?? notificationInfo.customerRequirementsInfo?.FirstOrDefault();

            // When the quantity is marked undefined, no lookup happens and the quantity stays
            // null.
            decimal? purchaseQuantity = notDrug.quantityUndefined ? null : GetPurchaseQuantityOld(purchaseObject, реестровыйНомерВспзЗаказчика, совместнаяЗакупка);

            // A joint purchase with an undefined quantity is kept without a quantity; only a
            // defined but unresolved quantity drops the object.
            if (совместнаяЗакупка && !quantityUndefined && purchaseQuantity == null) return null;

            var sp = new СпецификацияЗакупки { ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkeiNewType(purchaseObject.OKEI) };
            // Quantity is stored only when the OKEI unit resolves; otherwise Количество keeps its
            // default.
            if (sp.ЕдиницаИзмерения != null)
                sp.Количество = purchaseQuantity;
            var price = TryParseAmount(purchaseObject.price);
            sp.ЦенаЗаЕдиницу = price;

            if (совместнаяЗакупка)
            {
                decimal? sum = null;
                // For a joint purchase the sum is price times this customer's quantity: price
                // 150.50 and quantity 4 give 602.00. Failing that, the customer's max contract
                // price is used, but only when the notification lists exactly one purchase object,
                // so the whole price belongs to that object.
                if (price != null && purchaseQuantity != null)
                    sum = price * purchaseQuantity;
                else if (notDrug.purchaseObject != null && notDrug.purchaseObject.Any() && notDrug.purchaseObject.Length == 1)
                {
                    if (requirementInfo?.contractConditionsInfo?.maxPriceInfo != null)
                        sum = TryParseAmount(requirementInfo.contractConditionsInfo.maxPriceInfo.maxPrice);
                }
                // With neither source, a joint specification gets a zero sum rather than null.
                sp.Сумма = sum ?? 0;
            }
            else
            {
                // For a non-joint purchase the explicit sum from the XML wins and price × quantity
                // is only a fallback. With neither, Сумма is not assigned here.
                decimal? sum = TryParseAmount(purchaseObject.sum);
                if (sum != null)
                    sp.Сумма = (decimal)sum;
                else if (price != null && purchaseQuantity != null)
                    sp.Сумма = (decimal)price * (decimal)purchaseQuantity;
            }

            // The as-cast yields null for any Item that is not an OKPD2Ref, so GetОКПД receives
            // null for KTRU items.
            sp.ОКПД = GetОКПД(purchaseObject.Item as OKPD2Ref);
            // For KTRU items the KTRU code is stored together with the OKPD2 code nested inside
            // it, which may be null.
            if (purchaseObject.Item is purchaseObjectsTypePurchaseObjectKTRU ktru)
            {
                sp.КТРУ = ktru.code;
                sp.УточнениеОКПД2 = ktru?.OKPD2?.OKPDCode;
            }
            // The medical flag counts only when it is both specified and true; an unspecified flag
            // gives НеМедИзделие.
            sp.МедИзделие = purchaseObject.isMedicalProductSpecified && purchaseObject.isMedicalProduct
                ? МедИзделиеEnum.МедИзделие
                : МедИзделиеEnum.НеМедИзделие;

            //Тут мы наконец-то доберёмся до записи характеристик, начиная со спецификаций контрактов
            if (purchaseObject.Item != null)
            {
                // An Item of neither kind leaves КлассификаторКода and characteristics unset.
                // OKPD2 items keep only free-text additional characteristics, and only when Item
                // is a purchaseObjectsTypePurchaseObjectOKPD2.
                if (purchaseObject.Item is OKPD2Ref)
                {
                    sp.КлассификаторКода = КлассификаторКода.ОКПД;
                    sp.МинимальныеТребования = (purchaseObject.Item as purchaseObjectsTypePurchaseObjectOKPD2)?.addCharacteristics;
                }
                else if (purchaseObject.Item is KTRURef)
                {
                    sp.КлассификаторКода = КлассификаторКода.КТРУ;
                    // KTRU items get structured characteristics instead of the free-text
                    // requirements.
                    ParseAllCharacteristicsИзвещенияEp(sp, purchaseObject);
                }
            }
            // Names arrive HTML-encoded, for example "&quot;" becomes a quote character.
            sp.Описание = WebUtility.HtmlDecode(purchaseObject.name);
            ReadIsSoftware(sp, purchaseObject);
            return sp;
        }

        #region Обработка заказов для ЗФЦС

        /// <summary>
        /// Builds a zfcs specification from field values passed in individually; purchaseObject
        /// itself is not read. Returns null under the same joint-purchase rule as the EOKOU
        /// builder.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromZfcs<T>(
            T purchaseObject,
            INotificationFcsLot lot,
            string реестровыйНомерВспзЗаказчика,
            decimal? quantity,
            bool этоСовместнаяЗакупка,
            zfcs_contractOKEIType okei,
            string purchaseObjectPrice,
            string purchaseObjectSum,
            zfcs_OKPDRef purchaseObjectOkpd,
            zfcs_KTRURef purchaseObjectKtru,
            bool? purchaseObjectIsMedicalProduct,
            string purchaseObjectName,
            zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo,
            zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm,
            string addCharacteristicInfoReason,
            string addCharacteristics)
        {
            // The default quantity of 1 survives only when the OKEI unit does not resolve. With a
            // resolved unit, the passed quantity replaces it, even when that quantity is null.
            var количествоВСпецификации = 1;
            // Only the presence of a KTRU reference decides the classifier; an OKPD reference
            // plays no part in this choice.
            var классификаторКода = purchaseObjectKtru != null ? Domain.КлассификаторКода.КТРУ : Domain.КлассификаторКода.ОКПД;
            bool quantityUndefined = lot.quantityUndefined;

            //Если это совместный закупка, но у заказчика нет такого объекта закупки в его позициях, возвращаем null
            if (этоСовместнаяЗакупка && !quantityUndefined && !quantity.HasValue) return null;

            // Unlike the EOKOU builder, the sum starts at zero, so a non-joint object with no sum,
            // price or quantity ends with Сумма 0. The zero price is always overwritten by the
            // parsed price, null included.
            var sp = new СпецификацияЗакупки { Сумма = decimal.Zero, Количество = количествоВСпецификации, ЦенаЗаЕдиницу = 0 };
            sp.ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkei(okei);
            if (sp.ЕдиницаИзмерения != null)
                sp.Количество = quantity;
            decimal? price = TryParseAmount(purchaseObjectPrice);
            sp.ЦенаЗаЕдиницу = price;

            if (этоСовместнаяЗакупка)
            {
                decimal? sum = null;

                // The requirement is looked up through the lot. Its max price is used only when
                // price or quantity is missing and the lot holds exactly one purchase object.
                var requirement = lot.GetCustomerRequirement(реестровыйНомерВспзЗаказчика);
                if (price != null && quantity != null)
                {
                    sum = price * quantity;
                }
                else if (requirement != null && lot.PurchaseObjectsCount == 1)
                {
                    // TryParseAmount may return null here; the ?? 0 below turns that into a zero
                    // sum.
                    sum = TryParseAmount(requirement.MaxPrice);
                }
                sp.Сумма = sum ?? 0;
            }
            else
            {
                // Same precedence as the EOKOU builder: explicit sum first, then price × quantity
                // (for example 12.00 × 3 = 36.00), otherwise the initial zero stays.
                decimal? sum = TryParseAmount(purchaseObjectSum);
                if (sum != null)
                    sp.Сумма = (decimal)sum;
                else if (price != null && quantity != null)
                    sp.Сумма = (decimal)price * (decimal)quantity;
            }

            sp.ОКПД = GetОКПД(purchaseObjectOkpd);
            // Both codes are set independently of the classifier choice, each from its own
            // reference, which may be null.
            sp.КТРУ = GetКТРУ(purchaseObjectKtru);
            // A null medical flag is treated as false.
            sp.МедИзделие = purchaseObjectIsMedicalProduct.GetValueOrDefault()
                ? МедИзделиеEnum.МедИзделие
                : МедИзделиеEnum.НеМедИзделие;

            //Тут мы наконец-то доберёмся до записи характеристик, начиная со спецификаций контрактов
            sp.КлассификаторКода = классификаторКода;
            // KTRU items get structured characteristics; OKPD items keep only the free-text
            // addCharacteristics.
            if (классификаторКода == Domain.КлассификаторКода.КТРУ)
            {
                ParseAllCharacteristicsZfcs(
                    sp,
                    characteristicsUsingReferenceInfo,
                    characteristicsUsingTextForm,
                    addCharacteristicInfoReason);
            }
            else
            {
                sp.МинимальныеТребования = addCharacteristics;
            }

            sp.Описание = WebUtility.HtmlDecode(purchaseObjectName);
            return sp;
        }

        /// <summary>
        /// Reference characteristics come first and manual ones after. Each helper numbers Order
        /// from 1, so 3 reference and 2 manual characteristics end up with orders 1, 2, 3, 1, 2.
        /// The justification text is stored even when both lists are empty.
        /// </summary>
        private void ParseAllCharacteristicsZfcs(
            СпецификацияЗакупки спецификацияЗакупки,
            zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo,
            zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm,
            string addCharacteristicInfoReason)
        {
            var allItems = new List<ХарактеристикаОбъектаЗакупки>(GetZfcsRefCharacteristics(characteristicsUsingReferenceInfo));
            allItems.AddRange(GetZfcsManualCharacteristics(characteristicsUsingTextForm));
            спецификацияЗакупки.Характеристики = allItems.ToList();
            спецификацияЗакупки.ОбоснованиеТекстовыхХарактеристик = addCharacteristicInfoReason;
        }

        /// <summary>
        /// Converts reference characteristics into domain objects, numbered in array order. Returns
        /// a new empty list, not null, when Maybe.WithEnumerable(arr) yields nothing.
        /// </summary>
        private List<ХарактеристикаОбъектаЗакупки> GetZfcsRefCharacteristics(zfcs_tenderPlan2017RefKtruCharacteristicType[] arr)
        {
            var res = new List<ХарактеристикаОбъектаЗакупки>();

            if (!Maybe.WithEnumerable(arr).Any())
            {
                return res;
            }

            var orderNumber = 1;

            foreach (zfcs_tenderPlan2017RefKtruCharacteristicType c in arr)
            {
                // Any type other than качественная is treated as quantitative, and that choice
                // decides how ParseZfcsCharacteristicValues reads each value.
                var khar = new ХарактеристикаОбъектаЗакупки
                {
                    Code = c.code,
                    Наименование = c.name,
                    НаименованиеКакНаFtp = c.name,
                    Тип = c.type == ktruCharacteristicTypeType.качественная ? ТипХарактеристикиКачественнаяКоличественная.Качественная : ТипХарактеристикиКачественнаяКоличественная.Количественная,
                    Order = orderNumber
                };

                // When kind is not specified, Вид keeps its default; a specified but unmapped kind
                // sets it explicitly to null.
                if (c.kindSpecified)
                {
                    switch (c.kind)
                    {
                        case ktruCharacteristicKindType.Item1: khar.Вид = ВидИзмененияХарактеристики.Неизменяемая; break;
                        case ktruCharacteristicKindType.Item2: khar.Вид = ВидИзмененияХарактеристики.ИзменяетсяЗаказчиком; break;
                        case ktruCharacteristicKindType.Item3: khar.Вид = ВидИзмененияХарактеристики.ИзменяемаяЗаказчикомПоТребованиюПоставщика; break;
                        default: khar.Вид = null; break;
                    }
                }

                // c.values is enumerated without a null check, so each characteristic must carry a
                // values array.
                ParseZfcsCharacteristicValues(khar, c.values);
                res.Add(khar);
                orderNumber++;
            }

            return res;
        }

        /// <summary>
        /// Same conversion for text-form characteristics, except that no Code or Вид is set. The
        /// overload chosen for values is the manual one.
        /// </summary>
        protected List<ХарактеристикаОбъектаЗакупки> GetZfcsManualCharacteristics(zfcs_tenderPlan2017ManualKtruCharacteristicType[] arr)
        {
            var res = new List<ХарактеристикаОбъектаЗакупки>();

            if (!Maybe.WithEnumerable(arr).Any())
            {
                return res;
            }

            var orderNumber = 1;

            foreach (zfcs_tenderPlan2017ManualKtruCharacteristicType c in arr)
            {
                var khar = new ХарактеристикаОбъектаЗакупки
                {
                    Наименование = c.name,
                    НаименованиеКакНаFtp = c.name,
                    Тип = c.type == ktruCharacteristicTypeType.качественная ? ТипХарактеристикиКачественнаяКоличественная.Качественная : ТипХарактеристикиКачественнаяКоличественная.Количественная,
                    Order = orderNumber
                };
                ParseZfcsCharacteristicValues(khar, c.values);
                res.Add(khar);
                orderNumber++;
            }

            return res;
        }

        /// <summary>
        /// Converts reference-characteristic values. Qualitative characteristics get text values;
        /// all others get quantitative values with an optional unit and either a concrete value or
        /// a range.
        /// </summary>
        private void ParseZfcsCharacteristicValues(ХарактеристикаОбъектаЗакупки khar, zfcs_KTRUCharacteristicValueType[] values)
        {
            foreach (zfcs_KTRUCharacteristicValueType item in values)
            {
                if (khar.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
                {
                    // Takes the first string among Items and tolerates a null Items. Missing or
                    // empty text adds no value at all.
                    string descriptionQualitative = ((object[])item.Items)?.OfType<string>().FirstOrDefault();
                    if (!String.IsNullOrEmpty(descriptionQualitative))
                        khar.КачественныеЗначения.Add(new ЗначениеКачественнойХарактеристикиЗакупки { ОписаниеКачественнойХарактеристики = descriptionQualitative });
                }
                else
                {
                    var value = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    // The quantitative path casts and enumerates Items without a null check, so
                    // Items must be present here.
                    zfcs_OKEIRef okei = ((object[])item.Items).OfType<zfcs_OKEIRef>().FirstOrDefault();
                    zfcs_KTRUCharacteristicValueTypeValueSet valueSet = ((object[])item.Items).OfType<zfcs_KTRUCharacteristicValueTypeValueSet>().FirstOrDefault();
                    zfcs_KTRUCharacteristicValueTypeRangeSet valueRange = ((object[])item.Items).OfType<zfcs_KTRUCharacteristicValueTypeRangeSet>().FirstOrDefault();

                    if (okei != null)
                        value.ЕдиницаИзмерения = GetЕдиницаИзмеренияOkeiRef(okei);

                    // A concrete value takes precedence and any range is then ignored. With
                    // neither, the value is still added, carrying at most a unit.
                    if (valueSet != null)
                    {
                        value.КонкретноеЗначение = valueSet.concreteValue;
                    }
                    else if (valueRange != null)
                    {
                        // Bounds are copied only when their specified flags are set. For example,
                        // min 5 with Item1 and max 10 with Item0 give Min 5 Больше and Max 10
                        // МеньшеИлиРавно, i.e. 5 < x ≤ 10.
                        value.ДиапазонЗначений = new ДиапазонЗначений
                        {
                            Min = valueRange.valueRange.minSpecified == true ? (decimal?)valueRange.valueRange.min : null,
                            MinLimit = ParseМинимальнаяГраница(valueRange.valueRange),
                            Max = valueRange.valueRange.maxSpecified == true ? (decimal?)valueRange.valueRange.max : null,
                            MaxLimit = ParseМаксимальнаяГраница(valueRange.valueRange)
                        };
                    }

                    khar.КоличественныеЗначения.Add(value);
                }
            }
        }

        /// <summary>
        /// Converts manual-characteristic values with the same qualitative/quantitative split,
        /// reading the range from Item instead of valueRange.
        /// </summary>
        private void ParseZfcsCharacteristicValues(ХарактеристикаОбъектаЗакупки khar, zfcs_KTRUManualCharacteristicValueType[] values)
        {
            foreach (zfcs_KTRUManualCharacteristicValueType item in values)
            {
                if (khar.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
                {
                    // Uses Items[0].ToString() whatever its type, with no empty-text filter. An
                    // empty Items array throws here, and empty text is stored as a value.
                    khar.КачественныеЗначения.Add(new ЗначениеКачественнойХарактеристикиЗакупки { ОписаниеКачественнойХарактеристики = ((object[])item.Items)[0].ToString() });
                }
                else
                {
                    var value = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    zfcs_OKEIRef okei = ((object[])item.Items).OfType<zfcs_OKEIRef>().FirstOrDefault();
                    zfcs_KTRUManualCharacteristicValueTypeValueSet valueSet = ((object[])item.Items).OfType<zfcs_KTRUManualCharacteristicValueTypeValueSet>().FirstOrDefault();
                    zfcs_KTRUManualCharacteristicValueTypeRangeSet valueRange = ((object[])item.Items).OfType<zfcs_KTRUManualCharacteristicValueTypeRangeSet>().FirstOrDefault();

                    if (okei != null)
                        value.ЕдиницаИзмерения = GetЕдиницаИзмеренияOkeiRef(okei);

                    if (valueSet != null)
                    {
                        value.КонкретноеЗначение = valueSet.concreteValue;
                    }
                    else if (valueRange != null)
                    {
                        value.ДиапазонЗначений = new ДиапазонЗначений
                        {
                            Min = valueRange.Item.minSpecified == true ? (decimal?)valueRange.Item.min : null,
                            MinLimit = ParseМинимальнаяГраница(valueRange.Item),
                            Max = valueRange.Item.maxSpecified == true ? (decimal?)valueRange.Item.max : null,
                            MaxLimit = ParseМаксимальнаяГраница(valueRange.Item)
                        };
                    }

                    khar.КоличественныеЗначения.Add(value);
                }
            }
        }

        /// <summary>
        /// Maps the lower-bound notation: Item0 gives ≥, Item1 gives &gt;. An unspecified notation
        /// or any other value gives null.
        /// </summary>
        private МинимальнаяГраница? ParseМинимальнаяГраница(valueRangeReferenceType valueRange)
        {
            if (!valueRange.minMathNotationSpecified)
                return null;

            switch (valueRange.minMathNotation)
            {
                case ktruMinMathNotationType.Item0: return МинимальнаяГраница.БольшеИлиРавно;
                case ktruMinMathNotationType.Item1: return МинимальнаяГраница.Больше;
                default: return null;
            }
        }

        /// <summary>
        /// Same lower-bound mapping for zfcs_valueRangeReferenceType.
        /// </summary>
        private МинимальнаяГраница? ParseМинимальнаяГраница(zfcs_valueRangeReferenceType valueRange)
        {
            if (!valueRange.minMathNotationSpecified)
                return null;

            switch (valueRange.minMathNotation)
            {
                case ktruMinMathNotationType.Item0: return МинимальнаяГраница.БольшеИлиРавно;
                case ktruMinMathNotationType.Item1: return МинимальнаяГраница.Больше;
                default: return null;
            }
        }

        /// <summary>
        /// Same lower-bound mapping for valueRangeType.
        /// </summary>
        private МинимальнаяГраница? ParseМинимальнаяГраница(valueRangeType valueRange)
        {
            if (!valueRange.minMathNotationSpecified)
                return null;

            switch (valueRange.minMathNotation)
            {
                case ktruMinMathNotationType.Item0: return МинимальнаяГраница.БольшеИлиРавно;
                case ktruMinMathNotationType.Item1: return МинимальнаяГраница.Больше;
                default: return null;
            }
        }

        /// <summary>
        /// Maps the upper-bound notation: Item0 gives ≤, Item1 gives &lt;. An unspecified notation
        /// or any other value gives null.
        /// </summary>
        private МаксимальнаяГраница? ParseМаксимальнаяГраница(valueRangeReferenceType valueRange)
        {
            if (!valueRange.maxMathNotationSpecified)
                return null;

            switch (valueRange.maxMathNotation)
            {
                case ktruMaxMathNotationType.Item0: return МаксимальнаяГраница.МеньшеИлиРавно;
                case ktruMaxMathNotationType.Item1: return МаксимальнаяГраница.Меньше;
                default: return null;
            }
        }

        /// <summary>
        /// Same upper-bound mapping for zfcs_valueRangeReferenceType.
        /// </summary>
        private МаксимальнаяГраница? ParseМаксимальнаяГраница(zfcs_valueRangeReferenceType valueRange)
        {
            if (!valueRange.maxMathNotationSpecified)
                return null;

            switch (valueRange.maxMathNotation)
            {
                case ktruMaxMathNotationType.Item0: return МаксимальнаяГраница.МеньшеИлиРавно;
                case ktruMaxMathNotationType.Item1: return МаксимальнаяГраница.Меньше;
                default: return null;
            }
        }

        /// <summary>
        /// Same upper-bound mapping for valueRangeType.
        /// </summary>
        private МаксимальнаяГраница? ParseМаксимальнаяГраница(valueRangeType valueRange)
        {
            if (!valueRange.maxMathNotationSpecified)
                return null;

            switch (valueRange.maxMathNotation)
            {
                case ktruMaxMathNotationType.Item0: return МаксимальнаяГраница.МеньшеИлиРавно;
                case ktruMaxMathNotationType.Item1: return МаксимальнаяГраница.Меньше;
                default: return null;
            }
        }

        /// <summary>
        /// Same lower-bound mapping for zfcs_valueRangeType, with Item0 as ≥ and Item1 as &gt;.
        /// </summary>
        private МинимальнаяГраница? ParseМинимальнаяГраница(zfcs_valueRangeType valueRange)
        {
            if (!valueRange.minMathNotationSpecified)
                return null;

            switch (valueRange.minMathNotation)
            {
                case ktruMinMathNotationType.Item0: return МинимальнаяГраница.БольшеИлиРавно;
                case ktruMinMathNotationType.Item1: return МинимальнаяГраница.Больше;
                default: return null;
            }
        }
        #endregion
    }
}
