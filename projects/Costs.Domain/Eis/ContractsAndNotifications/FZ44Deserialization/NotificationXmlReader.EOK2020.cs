/*
 * Maps a deserialized EOK2020 notification from the fpo schema types onto the domain purchase
 * (Закупка) and its planning object. It covers evaluation detail indicators, procedure dates,
 * purchase object specifications and the requirements of one chosen customer, including its
 * contract conditions and payment plan. Input flows from the Merge entry points down to
 * Create/Read helpers that build domain objects, which are then attached through Ensure… and Set…
 * calls on the purchase. Problems are reported through the shared validationResult or Warn rather
 * than by throwing. The tzMsk field supplies the time zone offset for the summarizing date.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Контракты;
using Costs.Domain.Utilities;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using fpo = Costs.Eis.Scheme.Fz44;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Appends each successfully read indicator to the caller's collection. A null source array
        /// adds nothing, and entries that read as null are skipped.
        /// </summary>
        private void ReadДетализирующиеПоказатели(
            ICollection<ДетализирующийПоказатель> детализирующиеПоказатели,
            fpo.indicatorDocOKTypeDetailIndicatorInfo[] detailIndicatorsInfo)
        {
            if (detailIndicatorsInfo != null)
            {
                // ToList materializes the mapped sequence before anything is added, so every
                // indicator is read before the target collection changes.
                detailIndicatorsInfo.Select(x => ReadДетализирующийПоказатель(x)).Where(x => x != null)
                    .ToList()
                    .ForEach(x => детализирующиеПоказатели.Add(x));
            }
        }

        /// <summary>
        /// Builds one indicator from its XML node, honouring the schema's *Specified flags so that
        /// absent optional values become null instead of the field's default of zero.
        /// </summary>
        private ДетализирующийПоказатель ReadДетализирующийПоказатель(fpo.indicatorDocOKTypeDetailIndicatorInfo di)
        {
            if (di == null) return null;
            var показатель = new ДетализирующийПоказатель()
            {
                ОценкаНаличия = di.availAbsEvaluationSpecified ? MapОценкаНаличия(di.availAbsEvaluation) : (ОценкаНаличияХарактеристикиОбъектаЗакупки?)null,
            };
            // The indicator is either a participant-experience reference or a plain name. When
            // Item is null or of another type, neither case runs and both properties keep their
            // constructor defaults.
            switch (di.indicatorInfo?.Item)
            {
                case fpo.participantExperiencesRef participantExperiences:
                    показатель.ОпытУчастника = MapОпытУчастника(participantExperiences?.code);
                    показатель.НаименованиеПоказателя = null;
                    break;
                case string name:
                    показатель.ОпытУчастника = null;
                    показатель.НаименованиеПоказателя = name;
                    break;
            }
            показатель.ПредельноеМаксимальноеЗначениеКритерия =
                    di.limitMaxSpecified ? di.limitMax : (decimal?)null;
            показатель.ПредельноеМинимальноеЗначениеКритерия =
                    di.limitMinSpecified ? di.limitMin : (decimal?)null;
            // When the evaluation order node is missing or its code does not map, the order falls
            // back to Избыточностью.
            показатель.ПорядокОценки = MapПорядокОценки(di.orderEvalIndicatorsInfo?.code) ?? ПорядокОценкиПоПоказателю.Избыточностью;
            показатель.SId = di.sIdSpecified ? di.sId : (long?)null;
            // ЗначимостьПоказателя is copied without a Specified check, so a missing value arrives
            // as the schema's default.
            показатель.ЗначимостьПоказателя = di.value;

            return показатель;
        }

        /// <summary>
        /// Merges the EOK2020 procedure block, and a null block leaves the procedure untouched.
        /// Collecting info is merged first, and then a new РассмотрениеЗаявок replaces any earlier
        /// one.
        /// </summary>
        private void MergeEok2020Procedure(ИнформацияОПроцедуреЗакупки процедураЗакупки, fpo.procedureEOK2020Type procedureInfo)
        {
            if (procedureInfo == null) { return; }

            MergeProcedureCollecting2020Type(процедураЗакупки, procedureInfo.collectingInfo);

            процедураЗакупки.РассмотрениеЗаявок = new РассмотрениеЗаявок();
            // The submission and first-parts dates are converted from local time to UTC only when
            // their Specified flag is set. Otherwise they stay null.
            процедураЗакупки.РассмотрениеЗаявок.ДатаПодачиОкончательныхПредложенийUtc =
                procedureInfo.submissionProcedureDateSpecified
                ? (System.DateTime?)procedureInfo.submissionProcedureDate.AsLocalToUtc()
                : null;
            процедураЗакупки.РассмотрениеЗаявок.ДатаРассмотренияUtc =
                procedureInfo.firstPartsDateSpecified
                ? (System.DateTime?)procedureInfo.firstPartsDate.AsLocalToUtc()
                : null;
            // Unlike the two dates above, the second-parts date has no Specified check and is
            // always converted and stored.
            процедураЗакупки.РассмотрениеЗаявок.ДатаРассмотренияВторыхЧастейUtc =
                (System.DateTime?)procedureInfo.secondPartsDate.AsLocalToUtc();
            // The summarizing date is shifted from system local time to the customer's zone by its
            // offset from Moscow, and only the date part is kept. EnsureПроведениеАукциона creates
            // the auction section if it does not exist yet.
            процедураЗакупки
                .EnsureПроведениеАукциона()
                .ДатаПодведенияИтоговLocal = procedureInfo.summarizingDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk).Date;
        }

        /// <summary>
        /// Dispatches purchase objects to the drug or non-drug handler. Returns quietly when the
        /// block is null or has no items.
        /// </summary>
        private void MergeEOK2020PurchaseObjectInfo(Закупка mergeIn, fpo.notificationEOK2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo, fpo.notificationEOK2020TypeNotificationInfo notificationInfo)
        {
            if (purchaseObjectsInfo == null)
            {
                return;
            }

            if (!purchaseObjectsInfo.Items.WithEnumerable().Any())
            {
                return;
            }

            // Only the first item decides the branch, and any later items are ignored. An item of
            // any other type adds a validation error instead of merging.
            switch (purchaseObjectsInfo.Items[0])
            {
                case fpo.notificationEOK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug:
                    MergeEOK2020PurchaseDrugObjectsInfoType(mergeIn, drug, notificationInfo);
                    break;
                case fpo.notificationEOK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug:
                    MergeNotificationEOK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(mergeIn, notDrug, notificationInfo);
                    break;
                default:
                    validationResult.AddError("Сведения об родительских объектах закупки не поддерживаются");
                    break;
            }
        }

        /// <summary>
        /// Unwraps the drug container and forwards its array of drug purchase objects.
        /// </summary>
        private void MergeEOK2020PurchaseDrugObjectsInfoType(Закупка mergeIn, fpo.notificationEOK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drug, fpo.notificationEOK2020TypeNotificationInfo notificationInfo)
        {
            MergeEOK2020PurchaseObjectsDrugs(mergeIn, drug.drugPurchaseObjectInfo, notificationInfo);
        }

        private void MergeEOK2020PurchaseObjectsDrugs(Закупка mergeIn, fpo.purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo, fpo.notificationEOK2020TypeNotificationInfo notificationInfo)
        {
            // An empty drug list only produces a warning. The non-drug path treats the same case
            // as a validation error.
            if (drugPurchaseObjectInfo == null || drugPurchaseObjectInfo.IsEmpty())
            {
                Warn("В извещении не задано ни одной спецификации");
            }
            else
            {
                // The customer's registry number is passed to each spec so that quantities can be
                // picked for that customer. Specs that come back null are filtered out before
                // SetСпецификации.
                mergeIn
                    .EnsureExplicitSpecifiedПланированиеЗакупки()
                    .SetСпецификации(
                        drugPurchaseObjectInfo
                        .Select(x => CreateСпецификацияFromDrugInfoEOK2020(x
                                                                            , notificationInfo
                                                                            , mergeIn.Заказчик.РеестровыйНомерВСПЗ))
                        .Where(x => x != null));

            }
        }
        /// <summary>
        /// Builds one drug specification, or returns null when a joint purchase gives no quantity
        /// for this customer.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromDrugInfoEOK2020(
            fpo.purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugsPurchaseObjectInfo,
            fpo.notificationEOK2020TypeNotificationInfo notificationInfo,
            string реестровыйНомерВспзЗаказчика)
        {
            // A purchase counts as joint when more than one customer requirement is listed. For
            // example, two requirements make it joint, while one or none do not.
            bool этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            bool количествоНеопределено = false;

            var quantity = GetPurchaseQuantityDrugEp(drugsPurchaseObjectInfo,
                                                     реестровыйНомерВспзЗаказчика,
                                                     этоСовместнаяЗакупка);

            // количествоНеопределено is set to false just above and never changes here, so this
            // test reduces to a joint purchase with no quantity for this customer.
            if (этоСовместнаяЗакупка && !количествоНеопределено && !quantity.HasValue)
            {
                return null;
            }
            var спецификация = new СпецификацияЗакупки();

            // SID is copied only when sidSpecified is true, so an absent sid keeps the spec's
            // default. ExternalSid is copied either way.
            if (drugsPurchaseObjectInfo.sidSpecified)
            {
                спецификация.SID = drugsPurchaseObjectInfo.sid;
            }
            спецификация.ExternalSid = drugsPurchaseObjectInfo.externalSid;

            // If the price fails to parse, TryParseAmount yields null, and ЦенаЗаЕдиницу stays
            // null.
            var цена = Fz44XmlReader.TryParseAmount(drugsPurchaseObjectInfo.pricePerUnit);

            спецификация.ЦенаЗаЕдиницу = цена;
            // In a joint purchase the sum is quantity times price, so 10 units at 25.50 give
            // 255.00, and it is left unset if either value is missing. In a single-customer
            // purchase the value from GetPurchaseQuantityDrugEp is stored as the sum as is.
            if (этоСовместнаяЗакупка)
            {
                if (цена.HasValue && quantity.HasValue)
                {
                    спецификация.Сумма = quantity.Value * цена.Value;
                }
            }
            else
            {
                if (quantity.HasValue)
                {
                    спецификация.Сумма = quantity.Value;
                }
            }

            // The drug container is loaded last and receives the spec that has already been filled
            // in.
            спецификация.ЛекарственныйПрепаратContainer = LoadЛекарственныйПрепарат(спецификация, drugsPurchaseObjectInfo);
            return спецификация;
        }


        /// <summary>
        /// Handles non-drug objects. When quantity cannot be determined, it flags the planning and
        /// records a reference total before merging the positions.
        /// </summary>
        private void MergeNotificationEOK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(Закупка mergeIn, fpo.notificationEOK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug, fpo.notificationEOK2020TypeNotificationInfo notificationInfo)
        {
            if (notDrug.quantityUndefined)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = true;
                // The notification's maximum price takes priority, and notDrug.totalSum is used
                // only when maxPrice is null. If neither parses, XmlNotDrugTotalSum is left
                // unchanged.
                var belowNMCC = Fz44XmlReader.TryParseAmount(notificationInfo?.contractConditionsInfo?.maxPriceInfo?.maxPrice ?? notDrug.totalSum);

                if (belowNMCC != null)
                {
                    mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = belowNMCC.Value;
                }
            }

            // A null requirements array makes the lifted comparison false, so the purchase is
            // treated as non-joint.
            bool этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo?.Length > 1;
            MergeEOK2020PurchaseObjects(mergeIn, notDrug.purchaseObject, этоСовместнаяЗакупка, notDrug.quantityUndefined);
        }

        /// <summary>
        /// Replaces the planning's specifications with one position per purchase object. Unlike the
        /// drug path, results are not filtered for null here.
        /// </summary>
        private void MergeEOK2020PurchaseObjects(Закупка mergeIn, fpo.purchaseObjects2020TypePurchaseObject[] purchaseObjects, bool этоСовместнаяЗакупка, bool quantityUndefined)
        {
            // An empty or missing list is recorded as an error, and existing specifications are
            // kept.
            if (purchaseObjects == null || purchaseObjects.IsEmpty())
            {
                validationResult.AddError("В извещении ЗКЭ не задано ни одной спецификации");
            }
            else
            {
                mergeIn
                    .EnsureExplicitSpecifiedПланированиеЗакупки()
                    .SetСпецификации(
                        purchaseObjects.Select(x => PurchaseObjects2020TypePurchaseObjectToПозицияСпецификацииЗакупки(x,
                                                                                mergeIn.Заказчик.РеестровыйНомерВСПЗ,
                                                                                этоСовместнаяЗакупка,
                                                                                quantityUndefined))
                        );
            }
        }

        /// <summary>
        /// Picks one customer requirement and merges it, and a null array merges nothing.
        /// </summary>
        private void MergeCustomerRequirementsEOK2020(Закупка mergeIn, fpo.customerRequirementEOK2020Type[] customerRequirementsInfo)
        {
            if (customerRequirementsInfo == null) { return; }
            // If no requirement matches the customer's registry number, the first one is used. An
            // empty array yields null, which the next method ignores.
            var targetCustomerRequirement = customerRequirementsInfo.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                                                ?? customerRequirementsInfo.FirstOrDefault();//выбирает требования заказчика, а не организатора.

            MergeEOK2020CustomerRequirement(mergeIn, targetCustomerRequirement);
        }

        /// <summary>
        /// Copies the chosen requirement's contract conditions, guarantees, warranty, bank support,
        /// advance and price formula into the purchase planning.
        /// </summary>
        private void MergeEOK2020CustomerRequirement(Закупка закупка, fpo.customerRequirementEOK2020Type customerRequirement)
        {
            if (customerRequirement == null) { return; }
            // Contract conditions are merged first, and they include the payment plan and delivery
            // data.
            MergeEOK2020CustomerRequirementContractConditions(закупка, customerRequirement.contractConditionsInfo);

            if (customerRequirement.contractGuarantee != null)
            {
                // Contract and warranty guarantees share GetОбеспечениеЗакупки, and the last
                // argument tells the two calls apart: true here, false for provisionWarranty.
                закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(закупка.Заказчик, customerRequirement.contractGuarantee, true);
            }
            // XmlCustomerMaxPrice changes only when this customer's maximum price parses.
            var customerMaxPrice = Fz44XmlReader.TryParseAmount(customerRequirement.contractConditionsInfo?.maxPriceInfo?.maxPrice);

            if (customerMaxPrice.HasValue)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = customerMaxPrice.Value;
            }
            if (customerRequirement.provisionWarranty != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(закупка.Заказчик, customerRequirement.provisionWarranty, false);
            }
            if (customerRequirement.warrantyInfo != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.ТребованияКГарантииКачества = GetГарантияКачества(customerRequirement.warrantyInfo);
            }
            if (customerRequirement.bankSupportContractRequiredInfo != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.БанкКазначСопровождениеКонтракта = GetБанкКазначСопровождениеКонтракта(customerRequirement.bankSupportContractRequiredInfo);
            }

            MergeApplicationGuaranteePaymentInfoType(закупка, customerRequirement.applicationGuarantee);

            // Only a percentage advance is read, and the unit is set to Проценты together with it.
            if (customerRequirement.contractConditionsInfo?.advancePaymentSum?.sumInPercents != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal?)customerRequirement.contractConditionsInfo.advancePaymentSum.sumInPercents;
                закупка.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
            }

            // These two values are assigned even when they are null, so a missing XML value clears
            // any previous one.
            закупка.ExplicitSpecifiedПланированиеЗакупки.ФормулаЦены = customerRequirement.contractPriceFormula;
            закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = customerRequirement.addInfo;
        }

        /// <summary>
        /// Merges delivery, payment plan, obligations and plan-integration data. Does nothing when
        /// the conditions block is null.
        /// </summary>
        private void MergeEOK2020CustomerRequirementContractConditions(Закупка mergeIn, fpo.customerRequirementEOK2020TypeContractConditionsInfo contractConditionsInfo)
        {
            if (contractConditionsInfo == null) { return; }

            MergeDeliveryPlaceGallavoOrKladr(mergeIn, contractConditionsInfo.deliveryPlacesInfo);
            // The delivery term is copied even when it is null.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = contractConditionsInfo.deliveryTerm;
            if (contractConditionsInfo.contractExecutionPaymentPlan != null)
            {
                MergeПланыОплатИзContractExecutionPaymentPlanEOK2020(mergeIn, contractConditionsInfo.contractExecutionPaymentPlan);
            }
            MergeИнформацияОбОбязательствах(mergeIn, contractConditionsInfo.BOInfo);
            // The purchase code from IKZInfo goes along with the tender plan info, and it is null
            // when IKZInfo is absent.
            MergeИнформацияОбИнтеграции(mergeIn, contractConditionsInfo.tenderPlan2020Info, contractConditionsInfo.IKZInfo?.purchaseCode);

            // The one-sided rejection flag is written only when the schema marks it as specified.
            if (contractConditionsInfo.isOneSideRejectionSt95Specified)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().NewВозможностьОдностороннегоОтказа = contractConditionsInfo.isOneSideRejectionSt95;
            }
        }

        #region Заполнение плана оплаты

        /// <summary>
        /// Rebuilds the planning's payment plans from the contract execution plan. First it merges
        /// terms and stages, then it chooses a financing source and a year, and finally it fills
        /// the plans from the most detailed data present.
        /// </summary>
        private void MergeПланыОплатИзContractExecutionPaymentPlanEOK2020(Закупка mergeIn, fpo.customerRequirementEOK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {
            if (contractExecutionPaymentPlan == null)
            {
                return;
            }

            var плan = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();

            MergeRelativeAndNotRelativeTermsType(плan, contractExecutionPaymentPlan.contractExecutionTermsInfo);

            MergestagesInfoTypeStageInfos(плan, contractExecutionPaymentPlan.stagesInfo);

            // The list is created if missing and then cleared, so the plans built below replace
            // any earlier ones.
            if (плan.ExplicitSpecifiedПланыОплаты == null)
            {
                плan.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();
            }
            плan.ExplicitSpecifiedПланыОплаты.Clear();

            // ВНацПроект is true when the plan itself has target articles or any stage's
            // non-budget financing lists at least one.
            плan.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0
                     || (contractExecutionPaymentPlan?.stagesInfo?.Any(c => c?.nonbudgetFinancingInfo?.targetArticlesInfo?.targetArticleInfo?.Length > 0)
                    ?? false);

            ИсточникФинансирования источникФинансирования;
            int? currentYear;

            // The source is chosen in priority order: an explicit financing source string (federal
            // budget), then budget financing (kind from budgetLevel), then self funds (no source
            // but a year), and otherwise neither.
            if (!string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource))
            {
                источникФинансирования = new Domain.ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource)
                {
                    ВидБюджета = ВидБюджета.ФедеральныйБюджет
                };
                currentYear = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
            }
            else
            if (contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo != null)
            {
                // The budget name may be null when budgetInfo is absent, and the budget kind comes
                // from the budgetLevel code.
                источникФинансирования =
                    new Domain.ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetInfo?.name)
                    {
                        ВидБюджета = ВидБюджетаКодMapper.Get(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetLevel),
                    };
                currentYear = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
            }
            else
            if (contractExecutionPaymentPlan.financingSourcesInfo?.nonbudgetFinancingsInfo?.selfFunds ?? false)
            {
                // Self funds carry no source object, but the current year is kept for the plans
                // below.
                источникФинансирования = null;
                currentYear = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
            }
            else
            {
                // With no recognised financing info, both the source and the year are null.
                источникФинансирования = null;
                currentYear = null;
            }
            // NonbudgetSource is only ever set to true here, when non-budget info is present
            // without budget info. It is never reset.
            if (contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo == null)
            {
                if (contractExecutionPaymentPlan.financingSourcesInfo?.nonbudgetFinancingsInfo != null)
                {
                    плan.NonbudgetSource = true;
                }
            }

            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null
                && contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
            {
                // Plans come from the first non-empty source in this order: budget financings,
                // KVRs, stages, and finally a single plan without a budget classification code.
                // When none applies, the list stays empty.
                MergeBudgetFinancingsToПланОплаты(плan.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, источникФинансирования);
            }
            else
             if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null
                && contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any())
            {
                // For KVRs and stages, a missing year falls back to the current calendar year.
                MergeKvrsInfoToПланыОплаты(плan.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.KVRsInfo, источникФинансирования, contractExecutionPaymentPlan.targetArticlesInfo, currentYear ?? DateTime.Now.Year);
            }
            else
            if (contractExecutionPaymentPlan.stagesInfo != null
                && contractExecutionPaymentPlan.stagesInfo.Length > 0)
            {
                MergeПланыОплатыFromStagesInfoTypeStageInfo(плan.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.stagesInfo, источникФинансирования, currentYear ?? DateTime.Now.Year);
            }
            else
            if (currentYear.HasValue)
            {
                // currentYear has a value only in branches where financingSourcesInfo was
                // non-null, so financeInfo is read from an existing object.
                MergeБезКбкПланОплаты(плan.ExplicitSpecifiedПланыОплаты, currentYear.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, источникФинансирования);
            }

        }

        #endregion

    }
}
