/*
 * Turns EIS notification XML elements into domain objects for purchase characteristics and
 * medicines. The manual-characteristic reader builds each characteristic, sets its qualitative or
 * quantitative type, and then fills its values through one of two EpParseCharacteristicValues
 * overloads, both of which branch on that type. LoadЛекарственныйПрепарат picks a reference-based
 * or text-based parser from the choice element's runtime type. Both parsers write quantity,
 * description and unit straight into the passed СпецификацияЗакупки. If no drug results, the
 * failure is recorded in validationResult and null is returned.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;

#pragma warning disable 108

// ReSharper disable LocalizableElement

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {

        protected List<ХарактеристикаОбъектаЗакупки> GetEpManualCharacteristicsЗакупки(
            manualCharacteristicWithSidsType[] arr)
        {
            var list = new List<ХарактеристикаОбъектаЗакупки>();
            // An array with no elements gives an empty list rather than null, so callers can
            // iterate the result directly.
            if (!Maybe.WithEnumerable(arr).Any()) return list;
            // Order is 1-based and follows array position, so three characteristics get orders 1,
            // 2 and 3.
            var order = 1;
            foreach (var x in arr)
            {
                var characteristic = new ХарактеристикаОбъектаЗакупки
                {
                    Наименование = x.name,
                    НаименованиеКакНаFtp = x.name,
                    Тип = x.type == ktruCharacteristicTypeType.Item1
                        ? ТипХарактеристикиКачественнаяКоличественная.Качественная
                        : ТипХарактеристикиКачественнаяКоличественная.Количественная,
                    Order = order,
                };
                LoadИнструкцияХарактеристики(characteristic, x.characteristicsFillingInstruction);
                // The type must already be set, because the value parsers decide between
                // qualitative and quantitative lists by reading khar.Тип.
                EpParseCharacteristicValues(characteristic, x.values);
                list.Add(characteristic);
                order++;
            }

            return list;
        }

        protected void EpParseCharacteristicValues(ХарактеристикаОбъектаЗакупки khar,
            KTRUCharacteristicValueWithSidsType[]? values)
        {
            // Null or empty input leaves both value lists untouched.
            if (values == null || !values.Any()) return;

            foreach (var x in values)
            {
                if (khar.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
                {
                    // For qualitative characteristics, only the first item of each value is read,
                    // cast to string.
                    khar.КачественныеЗначения.Add(new ЗначениеКачественнойХарактеристикиЗакупки
                    {
                        ОписаниеКачественнойХарактеристики = (string)x.Items[0]
                    });
                }
                else
                {
                    var item = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    var okei = x.Items.OfType<OKEIRef>().FirstOrDefault();
                    // Each kind of item is looked up by type, taking the first match, so the order
                    // of items within a value does not matter.
                    var valueSet = x.Items.OfType<KTRUCharacteristicValueWithSidsTypeValueSet>().FirstOrDefault();
                    var rangeSet = x.Items.OfType<KTRUCharacteristicValueWithSidsTypeRangeSet>().FirstOrDefault();
                    if (okei != null) item.ЕдиницаИзмерения = GetЕдиницаИзмеренияOkeiRef(okei);
                    // A concrete value takes precedence over a range. If neither is present, the
                    // item is still added, carrying at most a unit of measure.
                    if (valueSet != null)
                        item.КонкретноеЗначение = valueSet.concreteValue;
                    else if (rangeSet != null)
                        item.ДиапазонЗначений = new ДиапазонЗначений
                        {
                            Min = rangeSet.valueRange.minSpecified ? rangeSet.valueRange.min : (decimal?)null,
                            MinLimit = ParseМинимальнаяГраница(rangeSet.valueRange),
                            Max = rangeSet.valueRange.maxSpecified ? rangeSet.valueRange.max : (decimal?)null,
                            MaxLimit = ParseМаксимальнаяГраница(rangeSet.valueRange),
                        };
                    khar.КоличественныеЗначения.Add(item);
                }
            }
        }

        protected void EpParseCharacteristicValues(ХарактеристикаОбъектаЗакупки khar,
            manualCharacteristicValueWithSidsType[]? values)
        {
            // As in the KTRU overload, a null array yields no values.
            if (values == null) return;
            foreach (var x in values)
            {
                if (khar.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
                {
                    // Items may be null here, and an empty or missing string adds no qualitative
                    // value, unlike the KTRU overload.
                    var s = x.Items?.OfType<string>().FirstOrDefault();
                    if (!string.IsNullOrEmpty(s))
                        khar.КачественныеЗначения.Add(new ЗначениеКачественнойХарактеристикиЗакупки
                        {
                            ОписаниеКачественнойХарактеристики = s
                        });
                }
                else
                {
                    var item = new ЗначениеКоличественнойХарактеристикиЗакупки();
                    var okei = x.Items.OfType<OKEIRef>().FirstOrDefault();
                    if (okei != null) item.ЕдиницаИзмерения = GetЕдиницаИзмеренияOkeiRef(okei);
                    // FirstOrDefault yields the enum's default of 0 when no format item exists, so
                    // a value without a format is handled as a number.
                    var type = x.Items.OfType<ktruCharacteristicValueFormatType>().FirstOrDefault();
                    // Values in any other format are dropped completely. The unit read above is
                    // discarded with them.
                    if (type == ktruCharacteristicValueFormatType.NUMBER || type == 0)
                    {
                        var valueSet = x.Items.OfType<manualCharacteristicValueWithSidsTypeValueSet>().FirstOrDefault();
                        var rangeSet = x.Items.OfType<manualCharacteristicValueWithSidsTypeRangeSet>().FirstOrDefault();
                        if (valueSet != null)
                            item.КонкретноеЗначение = valueSet.concreteValue;
                        else if (rangeSet != null)
                        {
                            item.ДиапазонЗначений = new ДиапазонЗначений
                            {
                                Min = rangeSet.Item?.minSpecified ?? false ? rangeSet.Item.min : (decimal?)null,
                                MinLimit = ParseМинимальнаяГраница(rangeSet.Item),
                                Max = rangeSet.Item.maxSpecified ? rangeSet.Item.max : (decimal?)null,
                                MaxLimit = ParseМаксимальнаяГраница(rangeSet.Item),
                            };
                            // When the element choice is max, the range is passed through Invert
                            // after its bounds are filled.
                            if (rangeSet.ItemElementName == ItemChoiceType77.max) item.ДиапазонЗначений.Invert();
                        }

                        khar.КоличественныеЗначения.Add(item);
                    }
                }
            }
        }

        public ЛекарственныйПрепаратContainer4Извещение? LoadЛекарственныйПрепарат(СпецификацияЗакупки спецификацияЗакупки, purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugInfo)
        {
            ЛекарственныйПрепаратContainer4Извещение? cont;
            // Only the two known choice types are parsed. Any other or missing Item falls to null
            // and is reported below.
            switch (drugInfo.Item)
            {
                case purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo referenceInfo:
                    cont = ParseReferenceInfo(спецификацияЗакупки, referenceInfo);
                    break;
                case purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm textInfo:
                    cont = ParseTextInfo(спецификацияЗакупки, textInfo);
                    break;
                default:
                    cont = null;
                    break;
            }

            // An empty container counts as a failure here too. ParseTextInfo returns one when its
            // first item is not a drug-info element.
            if (cont?.ЛекарственныйПрепарат != null)
            {
                if (drugInfo.isZNVLPSpecified)
                {
                    cont.ЛекарственныйПрепарат!.ЯвляетсяЖНВЛП = drugInfo.isZNVLP;
                    // The ЖНВЛП flag is copied to every additional delivery variant, while the
                    // narcotic flag below is set on the main drug only.
                    foreach (var z in cont.ДополнительныеВариантыПоставки!) z.ЯвляетсяЖНВЛП = drugInfo.isZNVLP;
                }

                if (drugInfo.isNarcoticSpecified) cont.ЛекарственныйПрепарат!.ЯвляетсяНаркотическим = drugInfo.isNarcotic;
            }
            else
            {
                // Every failed load records the same error, so the caller gets null together with
                // a validation error.
                validationResult.AddError($"Не удалось загрузить информацию о лекарственном препарате");
                return null;
            }

            return cont;
        }

        private ЛекарственныйПрепаратContainer4Извещение? ParseTextInfo(
            СпецификацияЗакупки спецификацияЗакупки,
            purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm textInfo)
        {
            var cont = new ЛекарственныйПрепаратContainer4Извещение();
            var drug = new ЛекарственныйПрепарат4Закупка();
            // A missing or empty drug list only logs a warning. The error itself comes from
            // LoadЛекарственныйПрепарат once null is returned.
            if (textInfo?.drugsInfo?.Items == null || textInfo.drugsInfo.Items.Length == 0)
            {
                Warn($"Не обнаружено информации о лекарственном препарате");
                return null;
            }

            // Only the first item is read; any further items are ignored.
            if (!(textInfo.drugsInfo.Items[0] is purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo x))
                return cont;

            drug.НаименованиеМНН = x.MNNInfo.With(mnn => mnn.MNNName);
            if (x.drugQuantitySpecified)
                спецификацияЗакупки.Количество = x.drugQuantity;
            спецификацияЗакупки.Описание = drug.НаименованиеМНН;
            // Without an OKPD2 element, the code falls back to "21".
            спецификацияЗакупки.ОКПД = x.OKPD2?.OKPDCode ?? "21";
            // Dosage is parsed into the drug before the unit is chosen, since the fallback below
            // reads drug.ПолнаяФормаДозировки.
            _единицаИзмеренияЛекарстваHelper.TryParseDosage(drug, x.dosageInfo.With(dosageInfo => dosageInfo.dosageGRLSValue));
            var okeiCode = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(x.manualUserOKEI.With(okei => okei.code));
            var okeiName = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(okeiCode);
            // A name from the helper's code lookup wins, and the name written in the XML is used
            // only when that lookup gives nothing.
            var okeiNameName = string.IsNullOrEmpty(okeiName) ? x.manualUserOKEI.With(okei => okei.name) : okeiName;
            // With no usable OKEI code, the unit is derived from the dosage form instead of the
            // XML reference.
            спецификацияЗакупки.ЕдиницаИзмерения = okeiCode == null
                ? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(drug.ПолнаяФормаДозировки)
                : new ЕдиницаИзмерения(okeiCode, okeiNameName);
            drug.ЛекарственнаяФорма = x.medicamentalFormInfo?.Item as string;
            // GetValueOrDefault turns a missing packaging count into 0.
            drug.КолвоУпаковкиПервичное = x.packagingInfo.WithStruct(pInfo => pInfo.packaging1Quantity).GetValueOrDefault();
            drug.КолвоУпаковкиВторичное = x.packagingInfo.WithStruct(pInfo => pInfo.packaging2Quantity).GetValueOrDefault();
            drug.ТорговоеНаименование = x.tradeInfo.With(tInfo => tInfo.tradeName);

            cont.ЛекарственныйПрепарат = drug;
            cont.ОбоснованиеСведенийОбУпаковке = textInfo.With(drugInfo => drugInfo.mustSpecifyDrugPackage)
                .With(mustSpecifyDrugPackage => mustSpecifyDrugPackage.specifyDrugPackageReason);
            // The flag is true whenever the mustSpecifyDrugPackage element exists, even if it
            // carries no reason text.
            cont.НеобходимоУказатьСведенияОбУпаковке = textInfo?.mustSpecifyDrugPackage != null;

            return cont;
        }

        private ЛекарственныйПрепаратContainer4Извещение? ParseReferenceInfo(СпецификацияЗакупки спецификацияЗакупки,
            purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo referenceInfo)
        {
            if (referenceInfo?.drugsInfo?.Items == null || referenceInfo.drugsInfo.Items.Length == 0)
            {
                Warn($"Не обнаружено информации о лекарственном препарате");
                return null;
            }
            // The first item picks the merge path: a single drug or an interchange group. Any
            // other item type yields null.
            var cont = (referenceInfo.drugsInfo.Items[0] switch
            {
                purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo drugInfo
                    => MergeDrugInfo(спецификацияЗакупки, drugInfo),
                purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInterchangeInfo interchangeInfo
                    => MergeDrugInfoInterchange(спецификацияЗакупки, interchangeInfo),
                _ => null
            })!;
            // A failed merge returns before the packaging fields are set, and the caller then
            // reports the error.
            if (cont == null) return null;
            cont.ОбоснованиеСведенийОбУпаковке = referenceInfo.With(drugInfo => drugInfo.mustSpecifyDrugPackage)
                .With(mustSpecifyDrugPackage => mustSpecifyDrugPackage.specifyDrugPackageReason);
            cont.НеобходимоУказатьСведенияОбУпаковке = referenceInfo?.mustSpecifyDrugPackage != null;

            return cont;
        }
    }
}
