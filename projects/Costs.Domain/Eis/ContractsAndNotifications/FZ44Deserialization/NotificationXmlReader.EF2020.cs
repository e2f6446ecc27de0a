/*
 * Merges an electronic-auction notification from the 44-FZ XML scheme into a domain purchase
 * (Закупка), mostly into its planning section (ПланированиеЗакупки). MergeEF2020 is the entry
 * point: it merges the shared notification part, then walks notificationInfo for procedure dates,
 * contract conditions, one customer's requirement block, purchase objects, preferences,
 * requirements and restrictions. Customer-specific data is chosen by matching the purchase
 * customer's registry number against regNum in the XML, falling back to the first entry. A
 * notification with more than one customer requirement counts as a joint purchase, and that flag
 * is passed down to specification building. Some writes go through Ensure… calls and others use
 * ExplicitSpecifiedПланированиеЗакупки directly, so they rely on an earlier step having created
 * the planning section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.ИнтеграцияООС.FZ44;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds a specification from a purchase object of an older-scheme EF lot. When the lot
        /// has more than one customer requirement, the quantity is this customer's entry in
        /// customerQuantities. If that list exists but has no entry for the customer, null is
        /// returned so the item can be dropped. If the list is null, the specification is still
        /// built with a null quantity. Otherwise the quantity is po.quantity.Item, which becomes
        /// null when Item is not a decimal.
        /// </summary>
        private Domain.Закупки.СпецификацияЗакупки CreateСпецификацияEF(zfcs_notificationEFTypeLot lot, zfcs_notificationEFTypeLotPurchaseObjectsPurchaseObject po, string реестровыйНомерВСПЗ)
        {
            bool использоватьCustomerQuantity = lot.customerRequirements.Length > 1;
            decimal? количество;
            if (использоватьCustomerQuantity)
            {
                количество = GetCustomerQuantity(po.customerQuantities, реестровыйНомерВСПЗ);
                if (количество == null && po.customerQuantities != null)
                {
                    return null;
                }
            }
            else
            {
                количество = po.quantity?.Item as decimal?;
            }

            // At most one of these casts succeeds, depending on the runtime type of po.Item. KTRU
            // characteristics are read only from the KTRU variant, and addCharacteristics only
            // from the OKPD2 variant.
            var oKPD2 = po.Item as zfcs_notificationEFTypeLotPurchaseObjectsPurchaseObjectOKPD2;
            var ktru = po.Item as zfcs_notificationEFTypeLotPurchaseObjectsPurchaseObjectKTRU;
            return CreateСпецификацияFromZfcs(po, lot, реестровыйНомерВСПЗ, количество, использоватьCustomerQuantity, po.OKEI, po.price, po.sum, oKPD2,
                ktru, po.isMedicalProductSpecified ? po.isMedicalProduct : (bool?)null, po.name, ktru?.characteristics?.characteristicsUsingReferenceInfo,
                ktru?.characteristics?.characteristicsUsingTextForm, ktru?.characteristics?.addCharacteristicInfoReason, oKPD2?.addCharacteristics);
        }

        /// <summary>
        /// Returns the quantity of the first entry whose customer regNum equals the given registry
        /// number. It returns null when the array is null, the number is blank, or nothing matches.
        /// An entry with a null customer never matches.
        /// </summary>
        private decimal? GetCustomerQuantity(zfcs_notificationEFTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities, string реестровыйНомерВСПЗ)
        {
            if (customerQuantities == null || string.IsNullOrWhiteSpace(реестровыйНомерВСПЗ))
            {
                return null;
            }
            var curCustomerQuantity = customerQuantities.Where(x => x.customer?.regNum == реестровыйНомерВСПЗ).FirstOrDefault();
            if (curCustomerQuantity == null)
            {
                return null;
            }
            return curCustomerQuantity.quantity;
        }
        /// <summary>
        /// Reads the customer's registry number before merging, because the purchase-object step
        /// needs it to pick per-customer quantities. A null ef2020 leaves the purchase untouched.
        /// The shared notification part is merged before the EF2020-specific notificationInfo.
        /// </summary>
        private void MergeEF2020(Domain.Закупки.Закупка закупка, notificationEF2020Type ef2020, Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты.ImportDocumentWrapper importDocumentWrapper)
        {
            if (ef2020 == null)
            {
                return;
            }
            string реестровыйНомерВспзЗаказчика = закупка.Заказчик.РеестровыйНомерВСПЗ;
            MergeNotification2020Type(закупка, ef2020);
            MergeNotificationEF2020TypeNotificationInfo(закупка, ef2020.notificationInfo, реестровыйНомерВспзЗаказчика);
        }

        /// <summary>
        /// Merges each notificationInfo section in turn. Customer requirements are merged before
        /// purchase objects. The joint-purchase flag is computed from the same array: two
        /// requirements give true, while one requirement or a null array gives false.
        /// </summary>
        private void MergeNotificationEF2020TypeNotificationInfo(Domain.Закупки.Закупка закупка, notificationEF2020TypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            if (notificationInfo == null)
            {
                return;
            }
            MergeProcedureEF2020Type(закупка, notificationInfo.procedureInfo);
            MergeContractConditions2020Type(закупка, notificationInfo.contractConditionsInfo);
            MergeCustomerRequirementEF2020Types(закупка, notificationInfo.customerRequirementsInfo);
            bool этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo?.Length > 1;
            MergeNotificationEF2020TypeNotificationInfoPurchaseObjectsInfo(закупка, notificationInfo.purchaseObjectsInfo, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);
            MergePreferenses(закупка, notificationInfo.preferensesInfo);
            MergeRequirement2020WithAddReqsType(закупка, notificationInfo.requirementsInfo);
            // The Ensure call here creates the planning section if needed, so the direct access on
            // the next line has a target.
            MergeRestrictionsEp(закупка.EnsureExplicitSpecifiedПланированиеЗакупки(), notificationInfo.restrictionsInfo);
            // A missing flags block is treated as false, so an earlier true value is overwritten.
            закупка.ExplicitSpecifiedПланированиеЗакупки.ДляНормальногоЖизнеобеспечения = notificationInfo.flags?.purchaseObjectsCh9St37 ?? false;
        }

        private void MergeNotificationEF2020TypeNotificationInfoPurchaseObjectsInfo(Domain.Закупки.Закупка закупка, notificationEF2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка)
        {

            // Nothing is merged when the block is absent or has no items.
            if (purchaseObjectsInfo == null || !((IEnumerable<object>)purchaseObjectsInfo.Items).WithEnumerable().Any())
            {
                return;
            }

            // Only the first item is inspected, and its runtime type decides which branch runs. An
            // item of any other type is ignored silently.
            var objectType = ((object[])purchaseObjectsInfo.Items)[0];
            if (objectType is purchaseParentObjects2020Type)
            {
                // Parent purchase objects are reported as a validation error, and no
                // specifications are set from them.
                validationResult.AddError("родительские объекты закупки не реализованы");
                return;
            }
            var notDrug = objectType as notificationEF2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo;
            if (notDrug != null)
            {
                MergeNotificationEF2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(закупка, notDrug, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);
                return;
            }
            var drug = objectType as notificationEF2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo;

            if (drug != null)
            {
                MergeNotificationEF2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo(закупка, drug, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);
            }
        }

        /// <summary>
        /// Without drug objects the method returns before touching the quantity flag.
        /// </summary>
        private void MergeNotificationEF2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo(Domain.Закупки.Закупка закупка, notificationEF2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка)
        {
            if (drug.drugPurchaseObjectInfo == null)
            {
                return;
            }
            // quantityUndefined is honoured only when its Specified companion is set. Otherwise
            // the flag is false, and that false is still written to the plan.
            bool невозможноОпределитьКоличество = drug.quantityUndefinedSpecified ? drug.quantityUndefined : false;
            закупка.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = невозможноОпределитьКоличество;

            // Each drug object yields at most one specification. Null results, such as objects
            // that do not belong to this customer, are dropped before the list replaces the plan's
            // specifications.
            var спецификации = drug.drugPurchaseObjectInfo.Select(x => CreateСпецификацияFromPurchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo(x, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка, невозможноОпределитьКоличество))
                .Where(x => x != null).ToList();
            закупка.ExplicitSpecifiedПланированиеЗакупки.SetСпецификации(спецификации);
        }

        /// <summary>
        /// Unlike the drug branch, this branch only ever raises the quantity-undefined flag; it
        /// never writes false.
        /// </summary>
        private void MergeNotificationEF2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(Domain.Закупки.Закупка закупка, notificationEF2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка)
        {
            if (notDrug.quantityUndefined)
            {
                закупка.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = true;
                // The total sum is stored only when TryParseAmount yields a value. An unparsable
                // sum leaves XmlNotDrugTotalSum unchanged.
                decimal? totalSum = TryParseAmount(notDrug.totalSum);
                if (totalSum != null)
                {
                    закупка.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = (decimal)totalSum;
                }
            }
            // Runs whether or not the quantity is undefined, and receives that flag so
            // specification building can take it into account.
            MergePurchaseObjects2020Type(закупка, notDrug, notDrug.quantityUndefined, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);
        }

        private void MergeCustomerRequirementEF2020Types(Domain.Закупки.Закупка закупка, customerRequirementEF2020Type[] customerRequirementsInfo)
        {
            // A null or empty array leaves the purchase unchanged.
            if (customerRequirementsInfo == null || customerRequirementsInfo.Length == 0)
            {
                return;
            }
            // Prefers the requirement of this purchase's own customer and otherwise takes the
            // first one. For example, with requirements for customers A and B and a purchase for
            // B, B's block is merged. For a purchase for C, A's block is merged.
            var customerRequirement = customerRequirementsInfo.FirstOrDefault(x => x.customer.regNum == закупка.Заказчик.РеестровыйНомерВСПЗ)
                ?? customerRequirementsInfo.FirstOrDefault();
            MergeCustomerRequirementEF2020Type(закупка, customerRequirement);
        }

        /// <summary>
        /// Only one customer's requirement block is merged, so values from other customers in a
        /// joint purchase are not applied.
        /// </summary>
        private void MergeCustomerRequirementEF2020Type(Domain.Закупки.Закупка закупка, customerRequirementEF2020Type customerRequirement)
        {
            if (customerRequirement == null)
            {
                return;
            }
            MergeApplicationGuaranteePaymentInfoType(закупка, customerRequirement.applicationGuarantee);
            MergeContractGuaranteePaymentInfoType(закупка, customerRequirement.contractGuarantee);
            MergeCustomerRequirementEF2020TypeContractConditionsInfo(закупка, customerRequirement.contractConditionsInfo);
            if (customerRequirement.warrantyInfo != null)
            {
                // These assignments dereference ExplicitSpecifiedПланированиеЗакупки directly, so
                // the planning section must already exist at this point.
                закупка.ExplicitSpecifiedПланированиеЗакупки.ТребованияКГарантииКачества = GetГарантияКачества(customerRequirement.warrantyInfo);
            }
            if (customerRequirement.bankSupportContractRequiredInfo != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.БанкКазначСопровождениеКонтракта = GetБанкКазначСопровождениеКонтракта(customerRequirement.bankSupportContractRequiredInfo);
            }
            if (customerRequirement.provisionWarranty != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(закупка.Заказчик, customerRequirement.provisionWarranty, false);
            }
            // The price formula is always overwritten, even with null. addInfo is copied only when
            // it is non-empty, which keeps any earlier text.
            закупка.ExplicitSpecifiedПланированиеЗакупки.ФормулаЦены = customerRequirement.contractPriceFormula;
            if (!String.IsNullOrEmpty(customerRequirement.addInfo))
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = customerRequirement.addInfo;
            }
        }
        private void MergeCustomerRequirementEF2020TypeContractConditionsInfo(Domain.Закупки.Закупка закупка, customerRequirementEF2020TypeContractConditionsInfo contractConditionsInfo)
        {
            if (contractConditionsInfo == null)
            {
                return;
            }
            // Sets the customer's maximum price and the public-discussion flag on every call.
            decimal? customerMaxPrice = MaxPriceInfoTypeToDecimal(contractConditionsInfo.maxPriceInfo);
            var plan = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            plan.XmlCustomerMaxPrice = customerMaxPrice;
            plan.ОбщественноеОбсуждениеОбязательно = contractConditionsInfo.mustPublicDiscussion;
            // Only an advance given in percent is copied, together with the percent unit. Without
            // a percent value, the advance fields keep their previous values.
            if (contractConditionsInfo.advancePaymentSum?.sumInPercents is {})
            {
                plan.РазмерАванса = contractConditionsInfo.advancePaymentSum.sumInPercents;
                plan.ЕдиницаИзмеренияРазмераАванса = Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Проценты;
            }
            MergeCustomerRequirementEF2020TypeContractConditionsInfoIKZInfo(закупка, contractConditionsInfo.IKZInfo);
            MergeИнформацияОбИнтеграции(закупка, contractConditionsInfo.tenderPlan2020Info, null);
            MergeCustomerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlan(закупка, contractConditionsInfo.contractExecutionPaymentPlan);
            MergeBO2020InfoType(закупка, contractConditionsInfo.BOInfo);
            MergeDeliveryPlaceGallavoOrKladr(закупка, contractConditionsInfo.deliveryPlacesInfo);
            // An empty delivery term keeps the previous value.
            if (!String.IsNullOrEmpty(contractConditionsInfo.deliveryTerm))
            {
                plan.СрокиПоставки = contractConditionsInfo.deliveryTerm;
            }
            // The rejection text is always replaced by its trimmed value. The boolean is copied
            // only when its Specified flag is set.
            закупка.ExplicitSpecifiedПланированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки().ИнфОВозможностиОдностороннегоОтказа = contractConditionsInfo.oneSideRejectionSt95.SafeTrim();
            if (contractConditionsInfo.isOneSideRejectionSt95Specified)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.NewВозможностьОдностороннегоОтказа = contractConditionsInfo.isOneSideRejectionSt95;
            }
        }

        /// <summary>
        /// Copies the budget-obligation date and number. It dereferences
        /// ExplicitSpecifiedПланированиеЗакупки without Ensure, so callers must have created the
        /// planning section first.
        /// </summary>
        public void MergeBO2020InfoType(Domain.Закупки.Закупка mergeIn, BO2020InfoType boInfo)
        {
            if (boInfo == null)
            {
                return;
            }
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаБюджетногоОбязательства = boInfo.BODate;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.НомерБюджетногоОбязательства = boInfo.BONumber;
        }
        /// <summary>
        /// Merges the contract terms and stage info, then clears the payment plans and rebuilds
        /// them from one source in priority order. The order is budgetFinancings, then KVRsInfo,
        /// then stagesInfo, then a single plan without a budget code when only currentYear is
        /// known. If none applies, the plans stay empty after Clear.
        /// </summary>
        private void MergeCustomerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlan(Domain.Закупки.Закупка закупка, customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {
            if (contractExecutionPaymentPlan == null)
            {
                return;
            }
            var mergeIn = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            var plansP = mergeIn.EnsureExplicitSpecifiedПланыОплаты();
            MergeRelativeAndNotRelativeTermsType(mergeIn, contractExecutionPaymentPlan.contractExecutionTermsInfo);
            MergestagesInfoTypeStageInfos(mergeIn, contractExecutionPaymentPlan.stagesInfo);
            plansP.Clear();
            // Marks a national-project link when target articles appear at the top level or in any
            // stage's non-budget financing.
            mergeIn.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0 || contractExecutionPaymentPlan?.stagesInfo?.Any(c => c?.nonbudgetFinancingInfo?.targetArticlesInfo?.targetArticleInfo?.Length > 0) == true;
            // currentYear is the year passed to the KVR and stage branches. When it is missing,
            // those branches fall back to the current calendar year.
            var срокОплатыДень = contractExecutionPaymentPlan.financingSourcesInfo?.currentYear;
            Domain.ИсточникФинансирования источникФинансирования;
            // A plain financingSource text produces a federal-budget source. Otherwise
            // budgetFinancingsInfo supplies the name and a budget level mapped by
            // ВидБюджетаКодMapper. With neither, the plans get a null source.
            if (!String.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource))
            {
                источникФинансирования = new Domain.ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource) { ВидБюджета = Mirivex.Domain.Standard_1_2.ВидБюджета.ФедеральныйБюджет };
            }
            else if (contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo != null)
            {
                источникФинансирования = new Domain.ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetInfo?.name)
                { ВидБюджета = Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping.ВидБюджетаКодMapper.Get(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetLevel) };
            }
            else
            {
                источникФинансирования = null;
            }
            // NonbudgetSource is only set to true here, when non-budget financing is given without
            // budget financing. It is never reset to false.
            if (contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo == null && contractExecutionPaymentPlan.financingSourcesInfo?.nonbudgetFinancingsInfo != null)
            {
                mergeIn.NonbudgetSource = true;
            }

            if (contractExecutionPaymentPlan.budgetFinancings?.budgetFinancing?.Any() == true)
            {
                MergeBudgetFinancingsToПланОплаты(mergeIn.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, источникФинансирования);
            }
            else if (contractExecutionPaymentPlan.KVRsInfo?.KVRInfo?.Any() == true)
            {
                MergeKvrsInfoToПланыОплаты(mergeIn.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.KVRsInfo,
                    источникФинансирования, contractExecutionPaymentPlan.targetArticlesInfo,
                    срокОплатыДень ?? DateTime.Now.Year);
            }
            else if (contractExecutionPaymentPlan.stagesInfo?.Any() == true)
            {
                MergeПланыОплатыFromStagesInfoTypeStageInfo(mergeIn.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.stagesInfo, источникФинансирования,
                    срокОплатыДень ?? DateTime.Now.Year);
            }
            else if (срокОплатыДень != null)
            {
                // financingSourcesInfo is non-null here, because срокОплатыДень was read from it
                // and is non-null in this branch.
                MergeБезКбкПланОплаты(mergeIn.ExplicitSpecifiedПланыОплаты, (int)срокОплатыДень, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, источникФинансирования);
            }
        }
        /// <summary>
        /// The integration info is created only when a non-empty purchase code (ИКЗ) is present.
        /// Otherwise nothing is written.
        /// </summary>
        private void MergeCustomerRequirementEF2020TypeContractConditionsInfoIKZInfo(Domain.Закупки.Закупка закупка, customerRequirementEF2020TypeContractConditionsInfoIKZInfo iKZInfo)
        {
            if (iKZInfo == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(iKZInfo.purchaseCode))
            {
                закупка.EnsureИнформацияОбИнтеграцииСООС().ИКЗ = iKZInfo.purchaseCode;
            }
        }


        /// <summary>
        /// Merges the collecting info and always ensures an auction entry, even when no bidding
        /// date is given.
        /// </summary>
        private void MergeProcedureEF2020Type(Domain.Закупки.Закупка закупка, procedureEF2020Type procedureInfo)
        {
            if (procedureInfo == null)
            {
                return;
            }
            var информацияОПроцедуреЗакупки = закупка.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();

            MergeProcedureCollecting2020Type(информацияОПроцедуреЗакупки, procedureInfo.collectingInfo);
            var проведениеАукциона = информацияОПроцедуреЗакупки.EnsureПроведениеАукциона();
            if (procedureInfo.biddingDateSpecified)
            {
                // The bidding date is converted with the tzMsk offset only when its Specified flag
                // is set.
                проведениеАукциона.ДатаПодачиПредложенийLocal = procedureInfo.biddingDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
            }
            // The summarizing date is always converted with the tzMsk offset and then cut to its
            // date part.
            проведениеАукциона.ДатаПодведенияИтоговLocal = procedureInfo.summarizingDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk).Date;
            // Empty additional info keeps the previous text.
            if (!procedureInfo.additionalInfo.IsNullOrEmpty())
            {
                информацияОПроцедуреЗакупки.ДопИнфОЗаключенииКонтракта = procedureInfo.additionalInfo;
            }
        }

        /// <summary>
        /// Uses the same customer choice as the EF2020 variant, but for the older requirement type.
        /// An empty array makes FirstOrDefault return null, and that null is passed on to
        /// MergeCustomerRequirement.
        /// </summary>
        private void MergeCustomerRequirements(Domain.Закупки.Закупка mergeIn, customerRequirementType[] customerRequirementsInfo)
        {
            if (customerRequirementsInfo == null)
            {
                return;
            }
            var customerRequirement = customerRequirementsInfo.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                ?? customerRequirementsInfo.FirstOrDefault();
            MergeCustomerRequirement(mergeIn, customerRequirement);
        }

        /// <summary>
        /// Forwards the drug objects of an EOK notification, along with its notificationInfo, for
        /// specification building.
        /// </summary>
        private void MergePurchaseDrugObjectsInfoType(Domain.Закупки.Закупка mergeIn, purchaseDrugObjectsInfoType drug, notificationEOKPFTypeNotificationInfo notificationInfo)
        {
            MergeEOKPurchaseObjectsDrugs(mergeIn, drug.drugPurchaseObjectInfo, notificationInfo);
        }

        /// <summary>
        /// With no drug objects, it logs a warning and returns, leaving existing specifications in
        /// place. Otherwise each object is turned into a specification for this purchase's
        /// customer, with nulls dropped, and the result replaces the specification set.
        /// </summary>
        private void MergeEOKPurchaseObjectsDrugs(Domain.Закупки.Закупка mergeIn, purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo, notificationEOKPFTypeNotificationInfo notificationInfo)
        {
            if (drugPurchaseObjectInfo == null || drugPurchaseObjectInfo.IsEmpty())
            {
                Warn("В извещении не задано ни одной спецификации");
                return;
            }
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(drugPurchaseObjectInfo
        .Select(x => CreateСпецификацияFromDrugInfo(x, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ))
        .Where(x => x != null));
        }
    }
}
