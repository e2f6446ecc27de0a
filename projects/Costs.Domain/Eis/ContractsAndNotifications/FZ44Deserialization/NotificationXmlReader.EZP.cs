/*
 * Merges an EZP-type 44-FZ electronic notice, and EZK2020 customer requirements, into an existing
 * Закупка. MergeEZP is the entry point. It copies the common notice data, then the notice info,
 * documentation and both attachment lists. The notice info is split into procedure data, contract
 * conditions, customer requirements and purchase objects. Purchase objects become specification
 * lines through either the drug path or the non-drug path. Customer requirements are matched to
 * the purchase's own customer by registry number, and most results are written onto the purchase's
 * explicitly specified planning object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.ИнтеграцияООС.FZ44;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    /// <summary>
    /// Читалка загрузок с сервера
    /// </summary>
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Picks the requirement whose customer registry number equals the purchase customer's,
        /// falling back to the first one; an empty array yields null, which the callee ignores, and
        /// a null array leaves the purchase untouched.
        /// </summary>
        private void MergeCustomerRequirementsEZK2020(Закупка mergeIn, customerRequirementEZK2020Type[] customerRequirementsInfo)
        {
            if (customerRequirementsInfo == null)
                return;
            var customerWithRegnum = customerRequirementsInfo.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                                     ?? customerRequirementsInfo.FirstOrDefault();
            MergeEZK2020CustomerRequirement(mergeIn, customerWithRegnum);
        }

        /// <summary>
        /// Applies one customer's requirement: contract conditions first, then guarantees, max
        /// price, quality warranty, bank support, advance and price formula; optional blocks
        /// overwrite only when present, while the formula and addInfo are always assigned, so a
        /// missing value clears them.
        /// </summary>
        private void MergeEZK2020CustomerRequirement(Закупка закупка, customerRequirementEZK2020Type customerRequirement)
        {
            if (customerRequirement == null)
                return;

            // Runs first because, whenever contract conditions are present, it ensures the
            // planning object that the following lines write to.
            MergeEZK2020ContractConditions(закупка, customerRequirement.contractConditionsInfo);

            // The last argument is true for the contract guarantee here and false for the quality
            // warranty provision below; both go through the same converter.
            if (customerRequirement.contractGuarantee != null)
                закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(закупка.Заказчик,
                                                                                                      customerRequirement
                                                                                                          .
                                                                                                          contractGuarantee,
                                                                                                      true);

            // The parsed max price is nullable, and the stored value changes only when it has one,
            // so a max price merged earlier survives a notice without it.
            var contractConditionsMaxPrice = TryParseAmount(customerRequirement.contractConditionsInfo?.maxPriceInfo?.maxPrice);
            if (contractConditionsMaxPrice.HasValue)
                закупка.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = contractConditionsMaxPrice.Value;

            if (customerRequirement.provisionWarranty != null)
                закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества =
                    GetОбеспечениеЗакупки(закупка.Заказчик, customerRequirement.provisionWarranty, false);

            MergeApplicationGuaranteePaymentInfoType(закупка, customerRequirement.applicationGuarantee);
            if (customerRequirement.warrantyInfo != null)
                закупка.ExplicitSpecifiedПланированиеЗакупки.ТребованияКГарантииКачества =
                    GetГарантияКачества(customerRequirement.warrantyInfo);

            if (customerRequirement.bankSupportContractRequiredInfo != null)
                закупка.ExplicitSpecifiedПланированиеЗакупки.БанкКазначСопровождениеКонтракта =
                    GetБанкКазначСопровождениеКонтракта(customerRequirement.bankSupportContractRequiredInfo);

            // Only a percentage advance is read; for example sumInPercents 30 gives РазмерАванса
            // 30 with the unit set to Проценты, and a missing percentage leaves both fields as
            // they were.
            if (customerRequirement.contractConditionsInfo?.advancePaymentSum?.sumInPercents != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса =
                    (decimal) customerRequirement.contractConditionsInfo.advancePaymentSum.sumInPercents;
                закупка.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
            }

            закупка.ExplicitSpecifiedПланированиеЗакупки.ФормулаЦены = customerRequirement.contractPriceFormula;
            закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = customerRequirement.addInfo;
        }

        /// <summary>
        /// Fills delivery places, delivery terms, payment plans, budget obligations and the link to
        /// the plan position and purchase code from one contract conditions block; null returns
        /// without changes.
        /// </summary>
        private void MergeEZK2020ContractConditions(Закупка закупка,
            customerRequirementEZK2020TypeContractConditionsInfo contractConditionsInfo)
        {
            if (contractConditionsInfo == null)
                return;
            MergeDeliveryPlaceGallavoOrKladr(закупка, contractConditionsInfo.deliveryPlacesInfo);
            закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = contractConditionsInfo.deliveryTerm;
            if (contractConditionsInfo.contractExecutionPaymentPlan != null)
                MergeПланыОплатИзContractExecutionPaymentPlanEZK2020(закупка, contractConditionsInfo.contractExecutionPaymentPlan);
            MergeИнформацияОбОбязательствах(закупка, contractConditionsInfo.BOInfo);
            MergeИнформацияОбИнтеграции(закупка, contractConditionsInfo.tenderPlan2020Info, contractConditionsInfo.IKZInfo?.purchaseCode);

            // The procedure info object is created on demand so the one-sided rejection text can
            // be assigned even on a fresh planning object.
            var планированиеЗакупки = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            if (планированиеЗакупки.ИнформацияОПроцедуреЗакупки == null)
                планированиеЗакупки.ИнформацияОПроцедуреЗакупки = new ИнформацияОПроцедуреЗакупки();
            закупка.EnsureExplicitSpecifiedПланированиеЗакупки().ИнформацияОПроцедуреЗакупки
                .ИнфОВозможностиОдностороннегоОтказа = contractConditionsInfo.oneSideRejection;

            // The serializer's Specified flag tells an absent element from a false one; without it
            // an absent value would overwrite the stored flag with false.
            if (contractConditionsInfo.isOneSideRejectionSt95Specified)
                закупка.ExplicitSpecifiedПланированиеЗакупки.NewВозможностьОдностороннегоОтказа = contractConditionsInfo.isOneSideRejectionSt95;

        }

        /// <summary>
        /// Rebuilds the purchase's payment plans from the contract execution plan, choosing one
        /// source of rows in a fixed order of precedence.
        /// </summary>
        private void MergeПланыОплатИзContractExecutionPaymentPlanEZK2020(
            Закупка mergeIn, customerRequirementEZK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {

            var заказ = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
            if (заказ.ExplicitSpecifiedПланыОплаты == null)
                заказ.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();
            // Terms and stages are merged onto the planning object before the plan list is
            // cleared, so the clear affects only payment plan rows and reimports don't duplicate
            // them.
            MergeRelativeAndNotRelativeTermsType(заказ, contractExecutionPaymentPlan.contractExecutionTermsInfo);
            MergestagesInfoTypeStageInfos(заказ, contractExecutionPaymentPlan.stagesInfo);

            заказ.ExplicitSpecifiedПланыОплаты.Clear();
            // The national project flag is true if the plan has target articles, or if any stage's
            // nonbudget financing has them; a null stages array counts as false.
            заказ.ВНацПроект = (contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0)
                               || (contractExecutionPaymentPlan?.stagesInfo?.Any(c =>
                                            c?.nonbudgetFinancingInfo?.targetArticlesInfo?.targetArticleInfo?.Length > 0) ?? false);
            ИсточникФинансирования источник;
            int? финансовыйГод;

            // The financing source comes from the named source text with budget kind НеУказан,
            // else from the budget financing's name with the kind mapped from budgetLevel, else it
            // stays null; every branch takes the year from currentYear.
            if (!string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource))
            {
                источник = new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource);
                источник.ВидБюджета = ВидБюджета.НеУказан;
                финансовыйГод = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
            }
            else if(contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo != null)
            {
                источник = new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetInfo?.name);
                источник.ВидБюджета = ВидБюджетаКодMapper.Get(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetLevel);
                финансовыйГод = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
            }
            else
            {
                источник = null;
                финансовыйГод = contractExecutionPaymentPlan?.financingSourcesInfo?.currentYear;
            }
            // NonbudgetSource is set only when there are nonbudget but no budget financings, and
            // it is never reset to false here.
            if (contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo == null)
                if (contractExecutionPaymentPlan.financingSourcesInfo?.nonbudgetFinancingsInfo != null)
                    заказ.NonbudgetSource = true;
            // Precedence: budget financing rows, then KVR rows, then stages, then a single plan
            // without KBK; when currentYear is missing, the KVR and stage branches use the current
            // calendar year, for example 2 KVR rows and no year produce plans for
            // DateTime.Now.Year.
            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null && contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
            {
                MergeBudgetFinancingsToПланОплаты(заказ.ExplicitSpecifiedПланыОплаты,
                    contractExecutionPaymentPlan.budgetFinancings,
                    источник);
            }
            else if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null && contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any())
            {
                MergeKvrsInfoToПланыОплаты(заказ.ExplicitSpecifiedПланыОплаты,
                    contractExecutionPaymentPlan.KVRsInfo,
                    источник,
                    contractExecutionPaymentPlan.targetArticlesInfo,
                    финансовыйГод ?? DateTime.Now.Year);
            }
            else if (contractExecutionPaymentPlan.stagesInfo?.Length > 0)
            {
                MergeПланыОплатыFromStagesInfoTypeStageInfo(
                    заказ.ExplicitSpecifiedПланыОплаты,
                    contractExecutionPaymentPlan.stagesInfo,
                    источник,
                    финансовыйГод ?? DateTime.Now.Year);
            }
            else if (финансовыйГод != null)
            {
                // A non-null year can only have come from financingSourcesInfo.currentYear, so
                // financingSourcesInfo is non-null here.
                MergeБезКбкПланОплаты(заказ.ExplicitSpecifiedПланыОплаты, финансовыйГод.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, источник);
            }
        }

        /// <summary>
        /// Мержим извещения ЕИС
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="notificationType"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeEZP(Закупка mergeIn, notificationEZPType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            // Entry point for one EZP notice; a null notice changes nothing.
            if (notificationType == null)
                return;

            MergeNotificationType(mergeIn, notificationType);
            MergeEZPNotificationInfo(mergeIn, notificationType.notificationInfo);
            MergePurchaseDocumentation(mergeIn, notificationType.documentation);
            // Attachments inside the documentation and those on the notice itself are both merged,
            // in that order.
            MergeAttachments(mergeIn, notificationType.documentation?.attachmentsInfo);
            MergeAttachments(mergeIn, notificationType.attachmentsInfo);
        }

        /// <summary>
        /// Merges the parts of the notice info in a fixed order and finishes with the financing
        /// source from the max price block; null info returns without changes.
        /// </summary>
        private void MergeEZPNotificationInfo(Закупка mergeIn, notificationEZPPFTypeNotificationInfo notificationInfo)
        {
            if (notificationInfo == null)
                return;
            MergeEZPProcedureInfo(mergeIn, notificationInfo.procedureInfo);
            MergeContractConditions(mergeIn, notificationInfo.contractConditionsInfo);
            MergeEZPCustomerRequirements(mergeIn, notificationInfo.customerRequirementsInfo);
            MergeEZPPurchaseObjectInfo(mergeIn, notificationInfo.purchaseObjectsInfo, notificationInfo);
            MergePreferenses(mergeIn, notificationInfo.preferensesInfo);
            MergeRequirements(mergeIn, notificationInfo.requirementsInfo);
            MergeRestrictionsEp(mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки(), notificationInfo.restrictionsInfo);
            MergeИсточникФинансирования(mergeIn, notificationInfo.contractConditionsInfo?.maxPriceInfo?.financeSource);
        }

        private void MergeEZPPurchaseObjectInfo(Закупка mergeIn,
            notificationEZPPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo,
            notificationEZPPFTypeNotificationInfo notificationInfo)
        {
            // Only the drug and non-drug object lists are handled; any other item type leaves the
            // specifications unchanged.
            switch (purchaseObjectsInfo.Item)
            {
                case notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug:
                    MergeEZPPurchaseObjectInfoDrug(mergeIn, drug, notificationInfo);
                    break;
                case notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug:
                    MergeEZPPurchaseObjectInfoNotDrug(mergeIn, notDrug, notificationInfo);
                    break;
            }
        }

        private void MergeEZPPurchaseObjectInfoNotDrug(Закупка mergeIn, notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo obj,
            notificationEZPPFTypeNotificationInfo notificationInfo)
        {
            // A missing totalSum is stored as 0, while a missing or unparsed notice max price
            // stays null.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = obj.quantityUndefined;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = TryParseAmount(obj.totalSum).GetValueOrDefault();
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlMaxPrice = TryParseAmount(notificationInfo?.contractConditionsInfo?.maxPriceInfo?.maxPrice);
            MergeEZPPurchaseObjects(mergeIn, obj.purchaseObject, obj, notificationInfo);
        }

        private void MergeEZPPurchaseObjectInfoDrug(Закупка mergeIn, notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug,
            notificationEZPPFTypeNotificationInfo notificationInfo)
        {
            // For a purchase under this drug clause, the purchase gets a clone of its method, and
            // the placement case is set on that clone rather than on the object it held before.
            if (drug.p7Ch2St83Purchase)
            {
                mergeIn.СпособЗакупки = (СпособЗакупки)mergeIn.СпособЗакупки.Clone();
                mergeIn.СпособЗакупки.СлучайРазмещения = СлучайРазмещения.ЛекарстваПоМедицинскимПоказаниям;
            }

            MergeEZPPurchaseObjectsDrugs(mergeIn, drug.drugPurchaseObjectInfo, notificationInfo);
        }

        private void MergeEZPPurchaseObjectsDrugs(Закупка mergeIn, purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo,
            notificationEZPPFTypeNotificationInfo notificationInfo)
        {
            // An empty or null drug list only logs a warning and keeps the existing
            // specifications.
            if (drugPurchaseObjectInfo == null || drugPurchaseObjectInfo.IsEmpty())
            {
                Warn("В извещении не задано ни одной спецификации");
                return;
            }

            // Lines that return null, meaning no quantity for this customer in a multi-customer
            // notice, are filtered out before the specifications are replaced.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки()
                .SetСпецификации(drugPurchaseObjectInfo.Select(x => CreateСпецификацияFromDrugInfo(x, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ))
                    .Where(x => x != null));
        }

        private СпецификацияЗакупки CreateСпецификацияFromDrugInfo(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugsPurchaseObjectInfo,
            notificationEZPPFTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            // More than one customer requirement switches to per-customer quantities; isUnlimited
            // stays false on this path, so a multi-customer line without a quantity is always
            // dropped.
            var multipleCustomers = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            var isUnlimited = false;
            var quantity = GetPurchaseQuantityDrugEp(drugsPurchaseObjectInfo, реестровыйНомерВспзЗаказчика, multipleCustomers);

            if (multipleCustomers && !isUnlimited && !quantity.HasValue)
                return null;

            var чз = new СпецификацияЗакупки();
            var pricePerUnit = TryParseAmount(drugsPurchaseObjectInfo.pricePerUnit);
            чз.ЦенаЗаЕдиницу = pricePerUnit;
            // With several customers the sum is quantity times unit price, for example 10 × 25.50
            // = 255; without both values the sum is left unset.
            if (multipleCustomers)
            {
                if (pricePerUnit.HasValue && quantity.HasValue)
                    чз.Сумма = quantity.Value * pricePerUnit.Value;
            }
            else
            {
                if (quantity.HasValue)
                    чз.Сумма = quantity.Value;
            }
            чз.ЛекарственныйПрепаратContainer = LoadЛекарственныйПрепарат(чз, drugsPurchaseObjectInfo);
            return чз;
        }

        /// <summary>
        /// Replaces the specifications with one line per non-drug purchase object; an empty or null
        /// list only logs a warning.
        /// </summary>
        private void MergeEZPPurchaseObjects(Закупка mergeIn,
            purchaseObjectsTypePurchaseObject[] purchaseObjects,
            notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo obj,
            notificationEZPPFTypeNotificationInfo notificationInfo)
        {
            if (purchaseObjects == null || purchaseObjects.IsEmpty())
            {
                Warn("В извещении не задано ни одной спецификации");
                return;
            }

            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки()
                .SetСпецификации(purchaseObjects.Select(x => CreateСпецификацияFromEzp(x, obj, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ)));
        }

        /// <summary>
        /// Builds one non-drug specification line; the quantity is null when the notice marks it
        /// undefined, and a multi-customer line that has no quantity and a defined quantity returns
        /// null.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromEzp(purchaseObjectsTypePurchaseObject purchaseObject,
            notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug,
            notificationEZPPFTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            var multipleCustomers = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            var isUnlimited = notDrug.quantityUndefined;
            // Chooses the requirement for this customer by registry number, else the first one; it
            // serves as the price fallback below.
            var currentCustomerRequirement = notificationInfo.customerRequirementsInfo?.FirstOrDefault(
                                                 x => x.customer.regNum == реестровыйНомерВспзЗаказчика)
                                             ?? notificationInfo.customerRequirementsInfo?.FirstOrDefault();
            var quantity = notDrug.quantityUndefined ? null : GetPurchaseQuantityOld(purchaseObject, реестровыйНомерВспзЗаказчика, multipleCustomers);

            if (multipleCustomers && !isUnlimited && !quantity.HasValue)
                return null;

            // The quantity is kept only when the OKEI unit resolves to a known unit of
            // measurement.
            var цз = new СпецификацияЗакупки(0, 1) { ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkeiNewType(purchaseObject.OKEI) };
            if (цз.ЕдиницаИзмерения != null)
            {
                цз.Количество = quantity;
            }
            var pricePerUnit = TryParseAmount(purchaseObject.price);
            цз.ЦенаЗаЕдиницу = pricePerUnit;
            // With several customers: price × quantity (2 × 1500 = 3000); else, when the notice
            // has exactly one object, this customer's max price; else 0.
            if (multipleCustomers)
            {
                decimal? total = null;
                if (pricePerUnit.HasValue && quantity.HasValue)
                    total = pricePerUnit.Value * quantity.Value;
                else if (((purchaseObjectsType)notDrug).purchaseObject != null && ((purchaseObjectsType)notDrug).purchaseObject.Any() &&
                         ((purchaseObjectsType)notDrug).purchaseObject.Length == 1)
                {
                    var ev = currentCustomerRequirement;
                    if (ev?.contractConditionsInfo?.maxPriceInfo != null)
                        total = TryParseAmount(ev
                            .contractConditionsInfo.maxPriceInfo.maxPrice);
                }

                цз.Сумма = total ?? 0;
            }
            else
            {
                // With one customer, an explicit object sum wins; otherwise price × quantity is
                // used, and if either is missing the sum is left unset.
                var purchaseObjectSum = TryParseAmount(purchaseObject.sum);
                if (purchaseObjectSum.HasValue)
                    цз.Сумма = purchaseObjectSum.Value;
                else if (pricePerUnit.HasValue && quantity.HasValue)
                    цз.Сумма = pricePerUnit.Value * quantity.Value;
            }
            // ОКПД is read only from an OKPD2 item; a KTRU item supplies its code and the OKPD2
            // code nested in it as the refinement.
            цз.ОКПД = GetОКПД(purchaseObject.Item as OKPD2Ref);
            var ktru = purchaseObject.Item as purchaseObjectsTypePurchaseObjectKTRU;
            if (ktru != null)
            {
                цз.КТРУ = ktru.code;
                цз.УточнениеОКПД2 = ktru?.OKPD2?.OKPDCode;
            }
            // The medical product mark is set only when the flag is both present and true.
            цз.МедИзделие = purchaseObject.isMedicalProductSpecified && purchaseObject.isMedicalProduct ? МедИзделиеEnum.МедИзделие : МедИзделиеEnum.НеМедИзделие;
            // An OKPD2 item keeps its added characteristics as minimum requirements; a KTRU item
            // has all its characteristics parsed instead.
            if (purchaseObject.Item != null)
            {
                if (purchaseObject.Item is OKPD2Ref)
                {
                    цз.КлассификаторКода = КлассификаторКода.ОКПД;
                    цз.МинимальныеТребования = (purchaseObject.Item as purchaseObjectsTypePurchaseObjectOKPD2)?.addCharacteristics;
                }
                else if (purchaseObject.Item is KTRURef)
                {
                    цз.КлассификаторКода = КлассификаторКода.КТРУ;
                    ParseAllCharacteristicsИзвещенияEp(цз, purchaseObject);
                }
            }

            // The object name arrives HTML-encoded, so entities such as &quot; are turned back
            // into plain characters before it is stored as the description.
            цз.Описание = WebUtility.HtmlDecode(purchaseObject.name);

            ReadIsSoftware(цз, purchaseObject);

            return цз;
        }

        /// <summary>
        /// Same customer selection as the EZK2020 variant, but written with null-conditional access
        /// instead of an early return.
        /// </summary>
        private void MergeEZPCustomerRequirements(Закупка mergeIn, customerRequirementEZPType[] customerRequirementsInfo)
        {
            // A notice without customer requirements passes null on, which leaves the purchase unchanged.
            var customerWithRegnum = customerRequirementsInfo?.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                                     ?? customerRequirementsInfo?.FirstOrDefault();
            MergeEZPCustomerRequirement(mergeIn, customerWithRegnum);
        }
    }
}
