/*
 * Writes one drugPurchaseObjectInfo element for each purchase specification that has a main drug.
 * Each element holds either a reference-based or a text-form drug description, followed by price,
 * quantity and national-regime data. Generate walks the specifications. The private methods nest
 * the description inside objectInfoUsingReferenceInfo or objectInfoUsingTextForm and drugsInfo,
 * and hand the inner content to the helper generators built in the constructor, all sharing one
 * XmlConstructor. The _ezt flag set at construction selects the EZT interchange-reference
 * generator and rejects main drugs whose ЗагруженоИзСправочникаЕИС is false.
 */
namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens;

using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

class PurchaseDrugObjectsUniversalGenerator {
    private readonly XmlConstructor _constructor;
    private readonly DrugInterchangeTextFormInfoGenerator _drugInterchangeTextFormInfoGenerator;
    private readonly DrugInfoUsingTextFormGenerator _drugInfoUsingTextFormGenerator;
    private readonly DrugInterchangeManualInfoGenerator _drugInterchangeManualInfoGenerator;
    private readonly DrugInterchangeReferenceInfoEZTGenerator _drugInterchangeReferenceInfoEZTGenerator;
    private readonly DrugInterchangeReferenceInfoGenerator _drugInterchangeReferenceInfoGenerator;
    private readonly DrugInfoGenerator _drugInfoGenerator;
    private readonly Boolean _ezt;

    public PurchaseDrugObjectsUniversalGenerator(XmlConstructor constructor, Boolean ezt) {
        _constructor = constructor;
        _ezt = ezt;
        _drugInterchangeTextFormInfoGenerator = new DrugInterchangeTextFormInfoGenerator(constructor);
        _drugInfoUsingTextFormGenerator = new DrugInfoUsingTextFormGenerator(constructor);
        _drugInterchangeManualInfoGenerator = new DrugInterchangeManualInfoGenerator(constructor);
        _drugInterchangeReferenceInfoEZTGenerator = new DrugInterchangeReferenceInfoEZTGenerator(constructor);
        _drugInterchangeReferenceInfoGenerator = new DrugInterchangeReferenceInfoGenerator(constructor);
        _drugInfoGenerator = new DrugInfoGenerator(constructor);
    }

    /// <summary>
    /// невозможноОпределитьКоличество here controls price and quantity for every specification. The
    /// drugQuantity writers instead check each specification's own НевозможноОпределитьКоличество.
    /// getДозировка is called directly only on the text-form single-drug path; the other paths pass
    /// it on to helper generators.
    /// </summary>
    internal void Generate(IEnumerable<СпецификацияЗакупки> спецификацияЗакупкиs, Boolean невозможноОпределитьКоличество, Domain.Заказчик заказчик, Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка) {
        foreach (var спецификация in спецификацияЗакупкиs) {
            var лпОсновной = спецификация.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат;

            // A specification whose container or main drug is null produces no element at all, not
            // an empty one.
            if (лпОсновной == null)
                continue;

            using (_constructor.AutoTag( // название тега выводим с префиксом общей
                "drugPurchaseObjectInfo",
                "http://zakupki.gov.ru/oos/common/1",
                nsForTag: "http://zakupki.gov.ru/oos/common/1")) {

                _constructor.NotEmpty.NodeValue("sid", спецификация.SID);
                _constructor.NotEmpty.NodeValue("externalSid", спецификация.ExternalSid);

                // The branch follows the main drug's ЗагруженоИзСправочникаЕИС. In EZT mode a
                // false value throws and ends Generate, so later specifications are not processed.
                if (лпОсновной.ЗагруженоИзСправочникаЕИС) {
                    DrugPurchaseObjectInfo_ObjectInfoUsingReferenceInfo(выводитьТорговоеНаименование, getДозировка, спецификация);
                } else {
                    if (_ezt) {
                        throw new Exception("В EZT основной ЛП только из справочника");
                    }
                    DrugPurchaseObjectInfo_ObjectInfoUsingTextForm(выводитьТорговоеНаименование, getДозировка, спецификация, лпОсновной);
                }

                // These follow the drug description inside the same element, so their call order
                // is their order in the output.
                _constructor.Bool("isZNVLP", лпОсновной.ЯвляетсяЖНВЛП);
                ЦенаИКоличество(невозможноОпределитьКоличество, заказчик, спецификация);
                _constructor.WriteНацРежим(спецификация);
            }
        }
    }

    /// <summary>
    /// When the quantity is undefined, writes a quantityUndefined block holding the flag and
    /// ЦенаЗаЕдиницу as given, possibly null, then returns before pricePerUnit and positionPrice.
    /// Otherwise it writes one customer's quantity, then pricePerUnit with null replaced by 0, then
    /// positionPrice from Сумма. For example, Количество 10, ЦенаЗаЕдиницу null and Сумма 500 give
    /// quantity 10, pricePerUnit 0 and positionPrice 500.
    /// </summary>
    private void ЦенаИКоличество(Boolean невозможноОпределитьКоличество, Domain.Заказчик заказчик, СпецификацияЗакупки спецификация) {
        if (невозможноОпределитьКоличество) {
            using (_constructor.AutoTag("quantityUndefined")) {
                _constructor.Bool("quantityUndefined", true);
                _constructor.Decimal11Digits("price", спецификация.ЦенаЗаЕдиницу);
            }

            return;
        }

        using (_constructor.AutoTag("drugQuantityCustomersInfo")) {
            using (_constructor.AutoTag("drugQuantityCustomerInfo")) {
                NotificationXmlGeneratorHelper.OrganizationRef(_constructor, "customer", заказчик);
                _constructor.Decimal11Digits("quantity", спецификация.Количество);
            }
        }

        _constructor.Decimal11Digits("pricePerUnit", спецификация.ЦенаЗаЕдиницу ?? 0M);

        _constructor.Decimal(
            "positionPrice", спецификация.Сумма);
    }


    private void DrugPurchaseObjectInfo_ObjectInfoUsingTextForm(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация, ЛекарственныйПрепарат4Закупка лпОсновной) {
        using (_constructor.AutoTag("objectInfoUsingTextForm")) {
            using (_constructor.AutoTag("drugsInfo")) {
                // A null group and a group whose HasValues() is false both fail the != true test
                // only when the result is true. Both therefore count as having no interchange
                // group and get a single drugInfo.
                if (спецификация.ЛекарственныйПрепаратContainer.ГруппаВзаимозаменяемости?.HasValues() != true) {
                    DrugPurchaseObjectInfo_ObjectInfoUsingTextForm_drugInfo(выводитьТорговоеНаименование, getДозировка, спецификация, лпОсновной);
                } else {
                    DrugPurchaseObjectInfo_ObjectInfoUsingTextForm_drugInterchangeTextFormInfo(выводитьТорговоеНаименование, getДозировка, спецификация);
                }
            }

            MustSpecifyDrugPackage(спецификация);
        }
    }

    private void DrugPurchaseObjectInfo_ObjectInfoUsingTextForm_drugInterchangeTextFormInfo(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация) {
        using (_constructor.AutoTag("drugInterchangeTextFormInfo")) {
            _drugInterchangeTextFormInfoGenerator.Generate(выводитьТорговоеНаименование, getДозировка, спецификация);
        }
    }

    /// <summary>
    /// getДозировка is evaluated for the main drug before the generator runs. drugQuantity is added
    /// only when this specification's quantity can be determined and Количество is not null.
    /// </summary>
    private void DrugPurchaseObjectInfo_ObjectInfoUsingTextForm_drugInfo(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация, ЛекарственныйПрепарат4Закупка лпОсновной) {
        var noDrugQuantity = спецификация.НевозможноОпределитьКоличество;

        using (_constructor.AutoTag("drugInfo")) {
            _drugInfoUsingTextFormGenerator.Generate(спецификация, лпОсновной, true, выводитьТорговоеНаименование, getДозировка(лпОсновной));
            if (!noDrugQuantity) {
                if (лпОсновной.Количество != null) {
                    _constructor.Decimal11Digits("drugQuantity", лпОсновной.Количество);
                }
            }
        }
    }

    /// <summary>
    /// Follows the same shape as the text-form path: drugsInfo holds either one drugInfo or the
    /// interchange block, and the optional package reason comes after drugsInfo inside the same
    /// wrapper.
    /// </summary>
    private void DrugPurchaseObjectInfo_ObjectInfoUsingReferenceInfo(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация) {
        using (_constructor.AutoTag("objectInfoUsingReferenceInfo")) {
            using (_constructor.AutoTag("drugsInfo")) {
                if (спецификация.ЛекарственныйПрепаратContainer.ГруппаВзаимозаменяемости?.HasValues() != true) {
                    DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInfo(выводитьТорговоеНаименование, спецификация);
                } else {
                    DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInterchangeInfo(выводитьТорговоеНаименование, getДозировка, спецификация);
                }
            }

            MustSpecifyDrugPackage(спецификация);
        }
    }

    /// <summary>
    /// On the reference path the interchange block always contains drugInterchangeReferenceInfo.
    /// </summary>
    private void DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInterchangeInfo(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация) {
        using (_constructor.AutoTag("drugInterchangeInfo")) {
            DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInterchangeInfo_drugInterchangeReferenceInfo(выводитьТорговоеНаименование, getДозировка, спецификация);
        }
    }

    private void DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInterchangeInfo_drugInterchangeManualInfo(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация) {
        using (_constructor.AutoTag("drugInterchangeManualInfo")) {
            _drugInterchangeManualInfoGenerator.Generate(спецификация, спецификация.ЛекарственныйПрепаратContainer, выводитьТорговоеНаименование, getДозировка);
        }
    }

    private void DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInterchangeInfo_drugInterchangeReferenceInfo(Boolean выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, String> getДозировка, СпецификацияЗакупки спецификация) {
        using (_constructor.AutoTag("drugInterchangeReferenceInfo")) {
            // The return inside the using still runs Dispose on the AutoTag scope, so the EZT
            // branch ends its scope just as the other branch does.
            if (_ezt) {
                _drugInterchangeReferenceInfoEZTGenerator.Generate(спецификация, спецификация.ЛекарственныйПрепаратContainer, выводитьТорговоеНаименование, getДозировка);
                return;
            }

            _drugInterchangeReferenceInfoGenerator.Generate(спецификация, спецификация.ЛекарственныйПрепаратContainer, выводитьТорговоеНаименование, getДозировка);
        }
    }

    private void DrugPurchaseObjectInfo_objectInfoUsingReferenceInfo_drugInfo(Boolean выводитьТорговоеНаименование, СпецификацияЗакупки спецификация) {
        var noDrugQuantity = спецификация.НевозможноОпределитьКоличество;

        using (_constructor.AutoTag("drugInfo")) {
            // НеобходимоУказатьСведенияОбУпаковке goes to DrugInfoGenerator here and also drives
            // mustSpecifyDrugPackage afterwards.
            _drugInfoGenerator.Generate(спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, этоОсновнойВариантПоставки: true, выводитьТорговоеНаименование, спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке);

            if (!noDrugQuantity) {
                if (спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.Количество != null) {
                    _constructor.Decimal11Digits("drugQuantity", спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.Количество);
                }
            }
        }
    }

    /// <summary>
    /// The container is used without a null check. Generate has already skipped specifications
    /// whose container or main drug is null.
    /// </summary>
    private void MustSpecifyDrugPackage(СпецификацияЗакупки спецификация) {
        if (спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке) {
            using (_constructor.AutoTag("mustSpecifyDrugPackage")) {
                _constructor.NodeValue("specifyDrugPackageReason", спецификация.ЛекарственныйПрепаратContainer.ОбоснованиеСведенийОбУпаковке);
            }
        }
    }
}

/// <summary>
/// An extension method on XmlConstructor called for each specification by Generate. It writes
/// restrictionsInfo only when НацРежим has a value, treats a null ИсключенияНацРежим as false and
/// passes the justification text unchanged.
/// </summary>
static class НацРежимUniversalGenerator {
    public static void WriteНацРежим(this XmlConstructor constructor, СпецификацияЗакупки спецификация) {
        if (!спецификация.НацРежим.HasValue) return;

        RestrictionsInfoTypeGenerator.RestrictionsInfoType(constructor, "restrictionsInfo", спецификация.НацРежим!.Value, спецификация.ИсключенияНацРежим ?? false, спецификация.ИсключенияНацРежимОбоснование);
    }
}
