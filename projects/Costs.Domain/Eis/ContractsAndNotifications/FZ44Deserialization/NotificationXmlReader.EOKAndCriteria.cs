/*
 * Turns parsed 44-FZ notification XML objects into the domain purchase model: it builds purchase
 * specifications from drug and non-drug purchase objects, merges the sections of a 2020
 * notification into a Закупка, and reads evaluation criteria with their indicators. MergeEOK2020
 * is the entry point for a whole notification and calls the section merges in a fixed order, with
 * criteria handled by MergeCriteria. Non-drug objects go through MergeEOKPurchaseObjects into
 * CreateСпецификацияFromEok, one specification per purchase object. Problems are reported through
 * the shared validationResult, and EIS codes become domain enums through
 * EisCodeExtensions.MapEisCode.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.Контракты;
using Costs.Eis.Scheme.Fz44;
using Costs.Models;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Tools.Core;
using Mirivex.Clr;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds one specification from a drug purchase object. It returns null when isMNN holds
        /// and no quantity could be read for the customer.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromDrugInfo(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugsPurchaseObjectInfo, notificationEOKPFTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            // isMNN needs more than one customer requirement entry: one entry gives false, two
            // give true.
            bool isMNN = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            // The flag is never changed in this method, so with isMNN a missing quantity alone
            // leads to the null return below.
            bool quantityUndefined = false;
            var purchaseQuantity = GetPurchaseQuantityDrugEp(drugsPurchaseObjectInfo, реестровыйНомерВспзЗаказчика, isMNN);
            if (isMNN && !quantityUndefined && purchaseQuantity == null)
                return null;
            var specification = new СпецификацияЗакупки
                {
                    ЦенаЗаЕдиницу = TryParseAmount(drugsPurchaseObjectInfo.pricePerUnit)
                };


            if (!isMNN)
            {
                if (purchaseQuantity != null)
                    specification.Сумма = purchaseQuantity.Value;
            }
            else if (specification.ЦенаЗаЕдиницу != null && purchaseQuantity != null)
            {
                // With isMNN the sum is quantity times unit price, for example 10 × 150.50 =
                // 1505.00. It stays unset if either value is missing.
                specification.Сумма = purchaseQuantity.Value * specification.ЦенаЗаЕдиницу.Value;
            }

            // Drug details are loaded after the price and sum are set, and the half-built
            // specification is passed in.
            specification.ЛекарственныйПрепаратContainer = LoadЛекарственныйПрепарат(specification, drugsPurchaseObjectInfo);
            return specification;
        }

        /// <summary>
        /// Copies the quantity-undefined flag and the non-drug total sum onto the planning data,
        /// then the notification's maximum price, then merges the purchase objects. An unparseable
        /// total becomes 0, while a missing maximum price stays null.
        /// </summary>
        private void MergeNotificationEOKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(Закупка mergeIn, notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, notificationEOKPFTypeNotificationInfo notificationInfo)
        {
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = notDrug.quantityUndefined;
            // The casts reach the purchase object members declared on purchaseObjectsType.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = TryParseAmount(((purchaseObjectsType) notDrug).totalSum).GetValueOrDefault();
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlMaxPrice = TryParseAmount(notificationInfo?.contractConditionsInfo?.maxPriceInfo?.maxPrice);
            MergeEOKPurchaseObjects(mergeIn, ((purchaseObjectsType)notDrug).purchaseObject, notDrug, notificationInfo);
        }

        private void MergeEOKPurchaseObjects(Закупка mergeIn, purchaseObjectsTypePurchaseObject[] purchaseObjects, notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo obj, notificationEOKPFTypeNotificationInfo notificationInfo)
        {
            // With no purchase objects an error is recorded and the existing specifications are
            // left untouched.
            if (purchaseObjects == null || purchaseObjects.IsEmpty())
            {
                validationResult.AddError("В извещении ЗКЭ не задано ни одной спецификации");
                return;
            }
            // Select is lazy, so CreateСпецификацияFromEok runs only when SetСпецификации
            // enumerates the sequence. Each object is read for this purchase's customer registry
            // number.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(purchaseObjects.Select(x => CreateСпецификацияFromEok(x, obj, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ)));
        }

        /// <summary>
        /// Builds a specification from one non-drug purchase object for one customer. It returns
        /// null when isMNN holds, the quantity is not marked undefined and none could be read.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromEok(purchaseObjectsTypePurchaseObject purchaseObject,
            notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, notificationEOKPFTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            bool isMNN = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            bool quantityUndefined = notDrug.quantityUndefined;
            //находим цены для заказчика 
            var customerReq = notificationInfo.customerRequirementsInfo?.FirstOrDefault(x => x.customer.regNum == реестровыйНомерВспзЗаказчика) ?? notificationInfo.customerRequirementsInfo?.FirstOrDefault();
            // When quantity is marked undefined, no lookup is made and the quantity stays null.
            var purchaseQuantity = notDrug.quantityUndefined ? default(decimal?) : GetPurchaseQuantityOld(purchaseObject, реестровыйНомерВспзЗаказчика, isMNN);
            if (isMNN && !quantityUndefined && purchaseQuantity == null)
                return null;
            // The quantity is stored only when the OKEI unit resolves to a known unit.
            var specification = new СпецификацияЗакупки(0M) { ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkeiNewType(purchaseObject.OKEI) };

            if (specification.ЕдиницаИзмерения != null)
                specification.Количество = purchaseQuantity;
            specification.ЦенаЗаЕдиницу = TryParseAmount(purchaseObject.price);
            // Without isMNN an explicit sum from the XML wins. Otherwise price times quantity is
            // used, for example 200 × 3 = 600, and if neither is available the sum keeps the
            // constructor's value.
            if (!isMNN)
            {
                var sum = TryParseAmount(purchaseObject.sum);
                if (sum != null)
                    specification.Сумма = sum.Value;
                else if (specification.ЦенаЗаЕдиницу != null && purchaseQuantity != null)
                    specification.Сумма = specification.ЦенаЗаЕдиницу.Value * purchaseQuantity.Value;
            }
            else
            {
                // With isMNN the sum is price times quantity. Failing that, and only when the
                // notification has exactly one purchase object, the matched customer's maximum
                // price is used. If nothing applies the sum is 0.
                decimal? sum = null;
                if (specification.ЦенаЗаЕдиницу != null && purchaseQuantity != null)
                    sum = specification.ЦенаЗаЕдиницу * purchaseQuantity;
                else if (notDrug.purchaseObject != null && notDrug.purchaseObject.Any() && notDrug.purchaseObject.Length == 1)
                {
                    if (customerReq?.contractConditionsInfo?.maxPriceInfo != null)
                        sum = TryParseAmount(customerReq.contractConditionsInfo.maxPriceInfo.maxPrice);
                }
                specification.Сумма = sum ?? 0M;
            }

            // GetОКПД gets null when the item is not an OKPD2Ref.
            specification.ОКПД = this.GetОКПД(purchaseObject.Item as OKPD2Ref);
            // For a KTRU item the KTRU code and its refining OKPD2 code are both kept.
            if (purchaseObject.Item is purchaseObjectsTypePurchaseObjectKTRU code)
            {
                specification.КТРУ = code.code;
                specification.УточнениеОКПД2 = code.OKPD2?.OKPDCode;
            }

            // Counts as a medical product only when the flag is both present and true. An absent
            // flag means not a medical product.
            specification.МедИзделие = (purchaseObject.isMedicalProductSpecified
                && purchaseObject.isMedicalProduct)
                ? МедИзделиеEnum.МедИзделие
                : МедИзделиеEnum.НеМедИзделие;

            // Sets the classifier from the item's runtime type. Items that are neither OKPD2Ref
            // nor KTRURef leave the classifier and characteristics untouched.
            switch (purchaseObject.Item)
            {
                case OKPD2Ref r:
                    specification.КлассификаторКода = КлассификаторКода.ОКПД2;
                    // Additional characteristics are read only when the item is the more specific
                    // OKPD2 purchase-object type. Otherwise they become null.
                    specification.МинимальныеТребования = (purchaseObject.Item as purchaseObjectsTypePurchaseObjectOKPD2)?.addCharacteristics;
                    break;
                case KTRURef ktru:
                    specification.КлассификаторКода = КлассификаторКода.КТРУ;
                    // For KTRU items the characteristics are parsed from the purchase object
                    // instead.
                    ParseAllCharacteristicsИзвещенияEp(specification, purchaseObject);
                    break;
            }

            // The name is HTML-decoded, so an entity such as &quot; becomes a quotation mark.
            specification.Описание = WebUtility.HtmlDecode(purchaseObject.name);
            ReadIsSoftware(specification, purchaseObject);
            return specification;
        }

        /// <summary>
        /// Merges a 2020 notification into the purchase. A null notification changes nothing.
        /// </summary>
        private void MergeEOK2020(Закупка закупка, notificationEOK2020Type eok, ImportDocumentWrapper importDocumentWrapper)
        {
            if (eok == null)
                return;
            MergeNotification2020Type(закупка, eok);

            // Creates the planning and procedure-info objects if absent, so the section merges
            // below always get non-null targets.
            var ИнформацияОПроцедуреЗакупки = закупка.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();
            var ПланированиеЗакупки = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            MergeEok2020Procedure(ИнформацияОПроцедуреЗакупки, eok.notificationInfo?.procedureInfo);
            // The explicit cast throws InvalidCastException if the conditions object is of an
            // unrelated type. A null value passes through.
            MergeContractConditions(закупка, (contractConditions2020Type)eok.notificationInfo?.contractConditionsInfo);
            MergeCustomerRequirementsEOK2020(закупка, eok.notificationInfo?.customerRequirementsInfo);
            MergeEOK2020PurchaseObjectInfo(закупка, eok.notificationInfo?.purchaseObjectsInfo, eok?.notificationInfo);
            MergeCriteria(ПланированиеЗакупки, eok.notificationInfo?.criteriaInfo);
            MergePreferenses(закупка, eok.notificationInfo?.preferensesInfo);
            MergeRequirement2020WithAddReqsType(закупка, eok.notificationInfo?.requirementsInfo);
            MergeRestrictionsEp(ПланированиеЗакупки, eok.notificationInfo?.restrictionsInfo);
            // A missing flags block reads as false here.
            закупка.ExplicitSpecifiedПланированиеЗакупки.ДляНормальногоЖизнеобеспечения = eok.notificationInfo.flags?.purchaseObjectsCh9St37 ?? false;
            // Copies the nullable flag as is, so a missing flags block leaves null.
            ИнформацияОПроцедуреЗакупки.КонкурсЧ19Ст48 = eok.notificationInfo.flags?.competitionCh19St48;


        }

        /// <summary>
        /// Appends the notification's criteria to the planning's existing collections rather than
        /// replacing them. A null criteria block changes nothing.
        /// </summary>
        private void MergeCriteria(ПланированиеЗакупки планированиеЗакупки, notificationEOK2020TypeNotificationInfoCriteriaInfo criteriaInfo)
        {
            if (criteriaInfo is null) return;

            // An unspecified isCertainWorks is stored as false.
            планированиеЗакупки.ПредусмотреноОказаниеКонсультационныхУслуг = criteriaInfo.isCertainWorksSpecified
                ? criteriaInfo.isCertainWorks
                : false;

            if (criteriaInfo.criterionInfo != null)
            {
                foreach (var crit in criteriaInfo.criterionInfo)
                {
                    // Dispatches each criterion on its item type. Items of any other type are
                    // skipped.
                    switch (crit.Item)
                    {
                        case qualitativeCriterionDocOKType qualitativeCriterion:
                            var nestoim = ReadНестоимостнойКритерийОценки(qualitativeCriterion);
                            // A criterion that reads as null is skipped without adding anything.
                            if (nestoim is null) continue;
                            планированиеЗакупки.НестоимостныеКритерииОценки.Add(nestoim);
                            break;
                        case costCriterionDocOKType costCriterion:
                            var costCriteria = ReadСтоимостнойКритерийОценки(costCriterion);
                            if (costCriteria != null)
                                планированиеЗакупки.СтоимостныеКритерииОценки.Add(costCriteria);

                            break;
                    }
                }

            }
        }

        /// <summary>
        /// An unmapped criterion code ends up as the enum's default value through
        /// GetValueOrDefault, not null.
        /// </summary>
        private СтоимостнойКритерийОценкиКонкурс ReadСтоимостнойКритерийОценки(costCriterionDocOKType costCriterion)
        {
            return new СтоимостнойКритерийОценкиКонкурс()
            {
                ДопИнфо = costCriterion.addInfo,
                КодКритерия = MapКодСтоимостногоКритерия(costCriterion.code).GetValueOrDefault()
                ,
                ПоказателиРасходов = ReadПоказателиРасходовДляКритерия(costCriterion.indicatorsInfo),
                ЗначимостьКритерия = ReadЗначениеКритерия(costCriterion.valueInfo)
            };
        }

        /// <summary>
        /// Each of the three percentages is read from the Items and ItemsElementName pair using its
        /// own ItemsChoiceType21 tag: percent, percentUpTo25 or percentOver25.
        /// </summary>
        private ЗначениеКритерия ReadЗначениеКритерия(criterionValueType valueInfo)
        {
            return new ЗначениеКритерия()
            {
                ЗначимостьКритерияВПроцентах = valueInfo.Items.ParseParallelArrayStruct<decimal, ItemsChoiceType21>(
                    valueInfo.ItemsElementName, ItemsChoiceType21.percent),
                ЗначимостьКритерияВПроцентахДо25 = valueInfo.Items.ParseParallelArrayStruct<decimal, ItemsChoiceType21>(
                    valueInfo.ItemsElementName, ItemsChoiceType21.percentUpTo25),
                ЗначимостьКритерияВПроцентахОт25 = valueInfo.Items.ParseParallelArrayStruct<decimal, ItemsChoiceType21>(
                    valueInfo.ItemsElementName, ItemsChoiceType21.percentOver25),
            };
        }

        /// <summary>
        /// A null array gives an empty list, and null entries are dropped, so callers always get a
        /// collection.
        /// </summary>
        private ICollection<ПоказательКритерияОценкиРасходов> ReadПоказателиРасходовДляКритерия(indicatorInfoType[] indicatorsInfo)
        {
            return indicatorsInfo?.Select(x => ReadПоказательРасходовДляКритерия(x))
                .Where(x => x != null)
                .ToList()
                ?? new List<ПоказательКритерияОценкиРасходов>();
        }

        /// <summary>
        /// sId is kept only when sIdSpecified is set. Otherwise it is null.
        /// </summary>
        private ПоказательКритерияОценкиРасходов ReadПоказательРасходовДляКритерия(indicatorInfoType ind)
        {
            if (ind is null) return null;
            return new ПоказательКритерияОценкиРасходов()
            {
                SId = ind.sIdSpecified ? ind.sId : default(long?),
                ДопИнфо = ind.addInfo,
                Наименование = ind.name,
                ЗначимостьПоказателя = ind.value
            };
        }

        /// <summary>
        /// Each mapper passes the EIS code to MapEisCode with its target enum and returns a
        /// nullable enum value.
        /// </summary>
        private ЦеновыеКритерииОценкиЗаявокУчастников? MapКодСтоимостногоКритерия(costCriterionCodeEnum code)
            => EisCodeExtensions.MapEisCode<ЦеновыеКритерииОценкиЗаявокУчастников>(code);
        private КачественныеКритерииОценкиЗаявокУчастников? MapКодНестоимостногоКритерия(qualitativeCriterionCodeEnum code)
            => EisCodeExtensions.MapEisCode<КачественныеКритерииОценкиЗаявокУчастников>(code);
        private ХарактеристикаОбъектаЗакупкиEisEnum? MapХарактеристика(string code)
            => EisCodeExtensions.MapEisCode<ХарактеристикаОбъектаЗакупкиEisEnum>(code);
        private КвалификацияУчастниковЗакупки? MapКвалификация(string code)
            => EisCodeExtensions.MapEisCode<КвалификацияУчастниковЗакупки>(code);
        private ПорядокОценкиПоПоказателю? MapПорядокОценки(string code)
            => EisCodeExtensions.MapEisCode<ПорядокОценкиПоПоказателю>(code);
        private ОценкаНаличияХарактеристикиОбъектаЗакупки? MapОценкаНаличия(availAbsEvalEnum code)
            => EisCodeExtensions.MapEisCode<ОценкаНаличияХарактеристикиОбъектаЗакупки>(code);
        private ОпытУчастникаЗакупки? MapОпытУчастника(string code)
            => EisCodeExtensions.MapEisCode<ОпытУчастникаЗакупки>(code);


        /// <summary>
        /// A null criterion gives null. The indicator collection is created and filled only when
        /// Item carries indicator info.
        /// </summary>
        private НестоимостнойКритерийОценкиКонкурс ReadНестоимостнойКритерийОценки(qualitativeCriterionDocOKType qualitativeCriterion)
        {
            if (qualitativeCriterion is null) return null;
            var crit = new НестоимостнойКритерийОценкиКонкурс
            {
                ДопИнфо = qualitativeCriterion.addInfo
                   ,
                КодКритерия = MapКодНестоимостногоКритерия(qualitativeCriterion.code).GetValueOrDefault()
                   ,
                ЗначимостьКритерия = ReadЗначениеКритерия(qualitativeCriterion.valueInfo)

            };
            if (qualitativeCriterion.Item is qualitativeCriterionDocOKTypeIndicatorsInfo indicInfo)
            {
                // Keeps any collection the constructor may already have made, so indicators are
                // appended to it.
                crit.Показатели = crit.Показатели ?? new Collection<ПоказательНестоимостногоКритерияОценкиКонкурс>();
                ReadПоказателиНестоимостные(crit.Показатели, indicInfo);
            }

            return crit;
        }

        /// <summary>
        /// Appends the non-null indicators read from indicatorInfo. A null block or null array
        /// appends nothing.
        /// </summary>
        private void ReadПоказателиНестоимостные(ICollection<ПоказательНестоимостногоКритерияОценкиКонкурс> показатели, qualitativeCriterionDocOKTypeIndicatorsInfo indicatorsInfo)
        {
            if (indicatorsInfo is null)
                return;
            indicatorsInfo.indicatorInfo?.Select(x => ReadПоказательНестоимостной(x))
                   .Where(x => x != null)
                   .ToList()
                   .ForEach(x => показатели.Add(x));
        }

        /// <summary>
        /// Builds one indicator with its detail indicators, then maps the characteristic and
        /// qualification codes. Each of these is null when its info element is absent.
        /// </summary>
        private ПоказательНестоимостногоКритерияОценкиКонкурс ReadПоказательНестоимостной(indicatorDocOKType indicator)
        {
            var ind = new ПоказательНестоимостногоКритерияОценкиКонкурс
            {
                ДопИнфо = indicator.addInfo,
            };
            // The detail collection is ensured before ReadДетализирующиеПоказатели adds to it.
            ind.ДетализирующиеПоказатели = ind.ДетализирующиеПоказатели ?? new Collection<ДетализирующийПоказатель>();
            ReadДетализирующиеПоказатели(ind.ДетализирующиеПоказатели, indicator.detailIndicatorsInfo);
            ind.ХарактеристикаОбъектаЗакупки = indicator.purchaseObjectCharsInfo != null
                       ? MapХарактеристика(indicator.purchaseObjectCharsInfo.code)
                       : default(ХарактеристикаОбъектаЗакупкиEisEnum?);
            ind.КвалификацияУчастников = indicator.qualPurchaseParticipantsInfo != null
                       ? MapКвалификация(indicator.qualPurchaseParticipantsInfo.code)
                       : default(КвалификацияУчастниковЗакупки?);
            // As with cost indicators, sId is null unless sIdSpecified is set.
            ind.SId = indicator.sIdSpecified ? indicator.sId : default(long?);
            ind.ЗначимостьПоказателя = indicator.value;
            return ind;
        }
    }
}
