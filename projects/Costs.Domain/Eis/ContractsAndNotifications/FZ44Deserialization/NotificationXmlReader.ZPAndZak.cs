/*
 * Fills an existing Закупка from deserialized 44-FZ notification XML for several procedure kinds:
 * ZP, EOK, ZakA, ZakK, ZakKD and ZakKOU. Each entry method does nothing when its notification is
 * null. Otherwise it copies the common notification fields, then procedure dates, then lot data,
 * documentation and attachments into the same mergeIn, so every step mutates shared state and
 * later steps read what earlier ones created. The procedure-info mergers create the planning and
 * procedure-info objects on demand. Where a scoring date results, they also copy it, converted
 * from UTC to local, into the conduct date.
 */
using System;
using System.Linq;

using Costs.Domain.Закупки;
using Costs.Domain.Utilities;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

using Mirivex.Clr;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader:Fz44XmlReader
    {
        #region Современные методы

        #region Закупки

        #region zfcs_notificationZP

        /// <summary>
        /// Заполнить Закупку ЗП информацией из xml
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="notificationType"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeZP(Закупка mergeIn, zfcs_notificationZPType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            // A null notification leaves mergeIn untouched, so every step below may dereference
            // notificationType directly.
            if (notificationType == null)
                return;

            // Common notification fields go in first, before any procedure-specific data.
            MergeNotificationType(mergeIn, notificationType);

            MergeZPProcedureInfo(mergeIn, notificationType.procedureInfo);

            // The lot merge reads the planning object without creating it, so it must run after a
            // step that has created it, such as the procedure-info merge above.
            MergeZPLot(mergeIn, notificationType.lot);

            MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

            MergeAttachments(mergeIn, notificationType.attachments);
        }

        /// <summary>
        /// Может быть и постоянным (тогда procedureInfo - nullable=false), внесем XmlProcedureInfo
        /// </summary>
        private void MergeZPProcedureInfo(Закупка mergeIn, zfcs_notificationZPTypeProcedureInfo procedureInfo)
        {
            if (procedureInfo == null)
                return;

            // The Ensure calls create the planning and procedure-info objects when absent, so the
            // sub-merges below always receive a non-null target.
            var info = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();

            MergeПодачаЗаявок(info, procedureInfo.collecting);

            MergeВскрытиеЗаявок(info, procedureInfo.opening);

            MergeВскрытиеОкончательныхПредложений(info, procedureInfo.finalOpening);

            MergeРассмотрениеЗаявок(info, procedureInfo.scoring);

            // Only a scoring date actually set by the merge above reaches ДатаПроведения, after
            // conversion from UTC to local; otherwise any existing conduct date is kept.
            if (info.РассмотрениеЗаявок?.ДатаРассмотренияUtc != null)
                mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = info.РассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal();
        }

        private void MergeZPLot(Закупка mergeIn, zfcs_notificationZPTypeLot lot)
        {
            if (lot == null)
                return;

            // This uses the non-creating accessor, so the assignments below depend on the planning
            // object already existing.
            var планированиеЗакупки = mergeIn.ExplicitSpecifiedПланированиеЗакупки;

            // The lot currency is checked before any lot amounts are written.
            CheckCurrency(lot.currency, true);

            MergeZPCustomerRequirements(mergeIn, lot.customerRequirements);

            MergeИсточникФинансирования(mergeIn, lot.financeSource);

            планированиеЗакупки.НевозможноОпределитьКоличество = lot.quantityUndefined;

            // The lot maximum price is stored as whatever TryParseAmount returns for the raw
            // string.
            планированиеЗакупки.XmlMaxPrice = TryParseAmount(lot.maxPrice);

            // Only a non-empty standard contract number overwrites the field, so an absent element
            // keeps any earlier value.
            if (!string.IsNullOrEmpty(lot?.standardContractNumber))
                mergeIn.НомерТиповогоКонтракта = lot?.standardContractNumber;

            MergePreferenses(mergeIn, lot.preferenses);

            MergeRequirements(mergeIn, lot.requirements);

            MergeRestrictionsZfcs(mergeIn, lot.restrictions, lot.restrictInfo);

            MergeZPPurchaseObjects(mergeIn, lot.purchaseObjects, lot);

            // Whitespace-only or missing additional info leaves the field as it was; otherwise the
            // text is stored trimmed.
            if (!string.IsNullOrWhiteSpace(lot.addInfo))
                планированиеЗакупки.ПреференцииИТребованияДопИнфо = lot.addInfo.Trim();

            // This is true only when the element was present and true; an absent element yields
            // false rather than keeping the old value.
            планированиеЗакупки.ОбщественноеОбсуждениеОбязательно = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
        }


        private void MergeZPPurchaseObjects(Закупка mergeIn, zfcs_notificationZPTypeLotPurchaseObjects purchaseObjects, zfcs_notificationZPTypeLot lot)
        {
            // The warning and early return happen only when both regular and drug purchase objects
            // are missing. If only regular objects are missing but drug info exists, control falls
            // through to the drug branch.
            if (purchaseObjects == null || purchaseObjects.purchaseObject == null)
            {
                if (lot.With(x => x.drugPurchaseObjectsInfo) == null)
                {
                    Warn("В извещении не задано ни одной спецификации");
                    return;
                }

            }

            // The customer's registry number selects per-customer quantities inside each
            // specification.
            var спз = mergeIn.Заказчик.РеестровыйНомерВСПЗ;

            // With no drug info, the guard above guarantees purchaseObject is non-null, and each
            // purchase object becomes one specification through CreateСпецификацияZP, which may
            // yield null for objects that have no quantity for this customer. In the drug branch,
            // the explicit cast throws if drugPurchaseObjectsInfo holds any other type.
            if (lot.With(x => x.drugPurchaseObjectsInfo) == null)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                    purchaseObjects.purchaseObject.Select(x =>
                    CreateСпецификацияZP(lot, x, спз)
                    ));
            }
            else 
            {
                //лекарственные препараты
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                      CreateСпецификацияFromDrugInfo((zfcs_purchaseDrugPurchaseObjectsInfoType)lot.drugPurchaseObjectsInfo, lot, mergeIn.Заказчик.РеестровыйНомерВСПЗ));

            }
            
        }

        private void MergeZPCustomerRequirements(Закупка mergeIn, zfcs_notificationZPTypeLotCustomerRequirement[] customerRequirements)
        {
            // The requirement whose customer matches this Закупка's customer wins, and the first
            // one is the fallback. For example, with requirements for A and B, customer B gets B's
            // and customer C gets A's. An empty array gives null, which the next method ignores.
            var customerRequirement =
                customerRequirements.FirstOrDefault(
                    x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                    ?? customerRequirements.FirstOrDefault();

            MergeZPCustomerRequirement(mergeIn, customerRequirement);
        }

        private void MergeZPCustomerRequirement(Закупка mergeIn, zfcs_notificationZPTypeLotCustomerRequirement customerRequirement)
        {
            // A null requirement leaves the delivery place, prices, guarantees and financing
            // unchanged.
            if (customerRequirement == null)
                return;

            MergeDeliveryPlace(mergeIn, customerRequirement.Item);

            var планированиеЗакупки = mergeIn.ExplicitSpecifiedПланированиеЗакупки;

            // A null result from ToDecimalNull is stored as 0, so a missing customer maximum price
            // reads as zero rather than unknown.
            планированиеЗакупки.XmlCustomerMaxPrice = customerRequirement.maxPrice.ToDecimalNull() ?? 0m;

            // Guarantees are replaced only when their element is present; the last flag is false
            // for the application guarantee and true for the contract guarantee.
            if (customerRequirement.applicationGuarantee != null)
                планированиеЗакупки.ОбеспечениеЗаявок = GetОбеспечениеЗаявок(
                    mergeIn.Заказчик, customerRequirement.applicationGuarantee, false);

            if (customerRequirement.contractGuarantee != null)
                планированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);

            планированиеЗакупки.СрокиПоставки = customerRequirement.deliveryTerm;

            // BOInfo feeds both the payment plans here and the obligations merge on the next step.
            MergeПланыОплатИзвещения(mergeIn, customerRequirement.budgetFinancings,
                customerRequirement.nonbudgetFinancings, customerRequirement.BOInfo);

            MergeИнформацияОбОбязательствах(mergeIn, customerRequirement.BOInfo);

            MergeИнформацияОбИнтеграции(mergeIn, customerRequirement.tenderPlanInfo, customerRequirement.purchaseCode);
        }

        /// <summary>
        /// Только одна спецификация
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияZP(zfcs_notificationZPTypeLot lot,
            zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObject po, string реестровыйНомерВСПЗ)
        {
            // With more than one customer requirement, the quantity comes from the per-customer
            // list. For example, two requirements means a lookup by registry number, and one
            // requirement means po.quantity is read instead.
            var few = lot.customerRequirements.Length > 1;
            decimal? количество;
            if (few)
            {
                var реестровыйНомерЗаказчика = реестровыйНомерВСПЗ;
                количество = GetCustomerQuantity(po.customerQuantities, реестровыйНомерЗаказчика);
                // The specification is dropped only when per-customer quantities are listed but
                // none belongs to this customer. A null list continues with a null quantity.
                if (количество == null && po.customerQuantities != null)
                    return null;
            }
            else
                количество = po.quantity?.Item as decimal?;

            // At most one of these casts succeeds. KTRU characteristics are passed only for a KTRU
            // item and additional characteristics only for an OKPD2 item; the other arguments
            // become null.
            var ОКПД2 = po.Item as zfcs_lotZKTypePurchaseObjectsPurchaseObjectOKPD2;
            var КТРУ = po.Item as zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRU;
            return CreateСпецификацияFromZfcs(po, lot, реестровыйНомерВСПЗ, количество, few, po.OKEI, po.price, po.sum, ОКПД2, КТРУ, null, po.name, КТРУ?.characteristics?.characteristicsUsingReferenceInfo, КТРУ?.characteristics?.characteristicsUsingTextForm, КТРУ?.characteristics?.addCharacteristicInfoReason, ОКПД2?.addCharacteristics);
        }

        /// <summary>
        /// This returns null for a null list, a blank registry number or no match. When several
        /// entries share the number, the first one is used.
        /// </summary>
        decimal? GetCustomerQuantity(zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities, string реестровыйНомерВСПЗ)
        {
            if (customerQuantities == null || string.IsNullOrWhiteSpace(реестровыйНомерВСПЗ))
                return null;
            var customerQuantity =
                customerQuantities.Where(x => x.customer?.regNum == реестровыйНомерВСПЗ).FirstOrDefault();
            if (customerQuantity == null) return null;
            return customerQuantity.quantity;
        }

        /// <summary>
        /// Same lookup as the overload above, for the ZK purchase-object type.
        /// </summary>
        decimal? GetCustomerQuantity(zfcs_lotZKTypePurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities, string реестровыйНомерВСПЗ)
        {
            if (customerQuantities == null || string.IsNullOrWhiteSpace(реестровыйНомерВСПЗ))
                return null;
            var customerQuantity =
                customerQuantities.FirstOrDefault(x => x.customer?.regNum == реестровыйНомерВСПЗ);
            if (customerQuantity == null) return null;
            return customerQuantity.quantity;
        }

        #endregion

        #region notificationEOK

        /// <summary>
        /// Заполнить Закупку ЭОК информацией из xml
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="eok"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeEOK(Закупка mergeIn, notificationEOKType eok, ImportDocumentWrapper importDocumentWrapper)
        {
            // Unlike ZP, EOK data sits under notificationInfo and has no lot; each section below
            // is skipped by its merge method when the corresponding element is null.
            if (eok == null)
                return;
            MergeNotificationType(mergeIn, eok);

            // The planning object is created up front because the restrictions merge below writes
            // to it directly.
            var планированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();

            // Collecting and scoring both write into the same procedure-info object obtained
            // through the Ensure call.
            MergeПодачаЗаявок(планированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки(), eok?.notificationInfo?.procedureInfo?.collectingInfo);

            MergeРассмотрениеЗаявок(планированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки(), eok?.notificationInfo?.procedureInfo?.scoringInfo);

            // Customer requirements are merged before purchase objects.
            MergeCustomerRequirements(mergeIn, eok.notificationInfo?.customerRequirementsInfo);

            // The whole notificationInfo is passed alongside the purchase objects, so the object
            // mergers can read data outside that section.
            MergeEOKPurchaseObjectInfo(mergeIn, eok?.notificationInfo?.purchaseObjectsInfo, eok?.notificationInfo);

            MergeContractConditions(mergeIn, eok.notificationInfo?.contractConditionsInfo);

            MergePreferenses(mergeIn, eok.notificationInfo?.preferensesInfo);

            MergeRequirements(mergeIn, eok.notificationInfo?.requirementsInfo);

            // Restrictions go through the EP variant and target the planning object rather than
            // the Закупка.
            MergeRestrictionsEp(планированиеЗакупки, eok.notificationInfo?.restrictionsInfo);

            MergeMustPublicDiscussion(mergeIn, eok.notificationInfo?.mustPublicDiscussion);
        }

        private void MergeEOKPurchaseObjectInfo(Закупка mergeIn, notificationEOKPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo, notificationEOKPFTypeNotificationInfo notificationInfo)
        {
            if (purchaseObjectsInfo == null)
                return;
            // Only drug and non-drug object infos are handled; a null Item or any other type is
            // silently ignored.
            switch (purchaseObjectsInfo.Item)
            {
                case purchaseDrugObjectsInfoType drugInfo:
                    MergePurchaseDrugObjectsInfoType(mergeIn, drugInfo, notificationInfo);
                    break;
                case notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrugPurchaseObjectsInfo:
                    MergeNotificationEOKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(mergeIn,
                        notDrugPurchaseObjectsInfo, notificationInfo);
                    break;
            }
        }

        /// <summary>
        /// Рассмотрение и оценка заявок
        /// </summary>
        private void MergeРассмотрениеЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, procedureEOKTypeScoringInfo scoring)
        {
            if(scoring == null)
                return;
            
            // An existing РассмотрениеЗаявок is reused and only its fields are overwritten; a new
            // one is created only when none exists.
            var рассмотрениеЗаявок = mergeIn.РассмотрениеЗаявок ?? (mergeIn.РассмотрениеЗаявок = new РассмотрениеЗаявок());

            // The three dates are converted from local time to UTC. This EOK path does not copy
            // the scoring date into ДатаПроведения.
            рассмотрениеЗаявок.ДатаРассмотренияUtc = scoring.firstPartsDT.AsLocalToUtc();

            рассмотрениеЗаявок.ДатаРассмотренияВторыхЧастейUtc = scoring.secondPartsDT.AsLocalToUtc();

            рассмотрениеЗаявок.ДатаПодачиОкончательныхПредложенийUtc = scoring.finalOfferDate.AsLocalToUtc();

            // The additional info replaces the previous text even when it is null.
            рассмотрениеЗаявок.ИнформацияОРассмотрении = scoring.addInfo;
        }

        #endregion

        #region zfcs_notificationZakA

        /// <summary>
        /// Заполнить Закупку ЭА информацией из xml
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeZakA(Закупка mergeIn, zfcs_notificationZakAType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
                return;

            MergeNotificationType(mergeIn, notificationType);

            // ZakA differs from ZakK, ZakKD and ZakKOU only in this procedure-info merge; all four
            // share MergeOKLots below.
            MergeZakAProcedureInfo(mergeIn, notificationType.procedureInfo);

            // Lots are merged after procedure info, the same order as ZP.
            MergeOKLots(mergeIn, notificationType.lots);

            MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

            MergeAttachments(mergeIn, notificationType.attachments);
        }

        #endregion
        #region zfcs_notificationZakK
        /// <summary>
        /// Заполнить Закупку ЭК информацией из xml
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeZakK(Закупка mergeIn, zfcs_notificationZakKType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
                return;

            MergeNotificationType(mergeIn, notificationType);

            // ZakK uses the OK procedure-info merge; the rest matches ZakA.
            MergeOKProcedureInfo(mergeIn, notificationType.procedureInfo);

            MergeOKLots(mergeIn, notificationType.lots);

            MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

            MergeAttachments(mergeIn, notificationType.attachments);
        }
        #endregion
        #region zfcs_notificationZakKD
        /// <summary>
        /// Заполнить Закупку ЭКД информацией из xml
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeZakKD(Закупка mergeIn, zfcs_notificationZakKDType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
                return;

            MergeNotificationType(mergeIn, notificationType);

            // ZakKD uses the OKD procedure-info merge; the rest matches ZakK.
            MergeOKDProcedureInfo(mergeIn, notificationType.procedureInfo);

            MergeOKLots(mergeIn, notificationType.lots);

            MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

            MergeAttachments(mergeIn, notificationType.attachments);
        }
        #endregion
        #region zfcs_notificationZakKOU
        /// <summary>
        /// Заполнить Закупку ЭКД информацией из xml
        /// </summary>
        /// <param name="mergeIn"></param>
        /// <param name="importDocumentWrapper"></param>
        private void MergeZakKOU(Закупка mergeIn, zfcs_notificationZakKOUType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
                return;

            MergeNotificationType(mergeIn, notificationType);

            // ZakKOU uses the OKOU procedure-info merge, which adds prequalification.
            MergeOKOUProcedureInfo(mergeIn, notificationType.procedureInfo);

            MergeOKLots(mergeIn, notificationType.lots);

            MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

            MergeAttachments(mergeIn, notificationType.attachments);
        }
        #endregion

        /// <summary>
        /// Может быть и постоянным (тогда procedureInfo - nullable=false), внесем XmlProcedureInfo
        /// </summary>
        private void MergeZakAProcedureInfo(Закупка mergeIn, zfcs_purchaseProcedureZakAType procedureInfo)
        {
            if (procedureInfo == null)
                return;

            // Planning and procedure info are created if absent before the dated stages are
            // filled.
            var info = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();

            MergeПодачаЗаявок(info, procedureInfo.collecting);

            MergeВскрытиеЗаявок(info, procedureInfo.opening);

            // Bidding is merged between opening and scoring; it writes its own object and does not
            // affect the ДатаПроведения check below.
            MergeZakAПроведениеАукциона(info, procedureInfo.bidding);

            MergeРассмотрениеЗаявок(info, procedureInfo.scoring);

            // As in ZP, only a scoring date set above reaches ДатаПроведения, after conversion
            // from UTC to local.
            if (info.РассмотрениеЗаявок?.ДатаРассмотренияUtc != null)
                mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = info.РассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal();
        }

        /// <summary>
        /// Проведение аукциона
        /// </summary>
        private void MergeZakAПроведениеАукциона(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureBiddingType bidding)
        {
            if(bidding == null)
                return;

            // An existing ПроведениеАукциона is reused; it is created only when missing.
            var проведениеАукциона = mergeIn.ПроведениеАукциона ?? (mergeIn.ПроведениеАукциона = new ПроведениеАукциона());

            // Unlike the other dates here, the bidding date is not converted to UTC. It is shifted
            // with SystemLocalToTZLocalByOffsetFromMsk using tzMsk and stored as local time.
            проведениеАукциона.ДатаПодачиПредложенийLocal = bidding.date.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);

            // Info and place overwrite earlier values even when null.
            проведениеАукциона.ИнформацияОПроведении = bidding.addInfo;

            проведениеАукциона.Место = bidding.place;
        }

        /// <summary>
        /// Может быть и постоянным (тогда procedureInfo - nullable=false), внесем XmlProcedureInfo
        /// </summary>
        private void MergeOKOUProcedureInfo(Закупка mergeIn, zfcs_purchaseProcedureOKOUType procedureInfo)
        {
            if (procedureInfo == null)
                return;

            var info = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();

            MergeПодачаЗаявок(info, procedureInfo.collecting);

            MergeВскрытиеЗаявок(info, procedureInfo.opening);

            MergeРассмотрениеЗаявок(info, procedureInfo.scoring);

            // Prequalification is merged after scoring, and ДатаПроведения still comes only from
            // the scoring date.
            MergeПредквалификационныйОтбор(info, procedureInfo.prequalification);

            if (info.РассмотрениеЗаявок?.ДатаРассмотренияUtc != null)
                mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = info.РассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal();
        }

        /// <summary>
        /// Предквалификационный отбор
        /// </summary>
        private void MergeПредквалификационныйОтбор(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedurePrequalificationType prequalification)
        {
            if(prequalification == null)
                return;

            // An existing ПредквалификационныйОтбор is reused; it is created only when missing.
            var предквалификационныйОтбор = mergeIn.ПредквалификационныйОтбор ?? (mergeIn.ПредквалификационныйОтбор = new ПредквалификационныйОтбор());

            // The prequalification date is converted from local time to UTC, matching the scoring
            // dates.
            предквалификационныйОтбор.ДатаUtc = prequalification.date.AsLocalToUtc();

            предквалификационныйОтбор.Место = prequalification.place;
        }
        #endregion

        #endregion
    }
}
