/*
 * Builds a Закупка from deserialized 44-FZ notification XML, covering open-competition lots (OK,
 * OKD, OKOU) and quotation-request (ZK) notifications. The lot-array merges pick the lot whose
 * position matches the purchase's lot number and add a validation warning when there is no such
 * lot. A lot merge then copies the lot's currency check, financing, prices, preferences,
 * requirements, restrictions and the matching customer requirement into the purchase's
 * ExplicitSpecifiedПланированиеЗакупки. Finally it replaces the specifications, built either from
 * the purchase objects or from the drug information block. These methods mutate the shared mergeIn
 * object in sequence, so a later assignment overwrites an earlier one.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.Utilities;
using Costs.Eis.Scheme.Fz44;
using JetBrains.Annotations;
using Mirivex.Clr;
using Costs.Eis.Scheme;
using Mirivex.Helpers;
using Costs.Presentation.ИмпортИзЕис.FZ44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Domain = Costs.Domain.Закупки;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{

    /// <summary>
    /// Описывает процесс десериализации xml-файла с извещением и формированием на его основе объекта типа <see cref="Закупка"/>.
    /// </summary>
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds one specification from an OK purchase object, returning null when the object
        /// belongs to a different customer of a multi-customer lot; the caller's Select runs this
        /// lazily, once for each purchase object.
        /// </summary>
        private Domain::СпецификацияЗакупки CreateСпецификацияOK(zfcs_lotOKType lot, zfcs_lotOKTypePurchaseObjectsPurchaseObject po, string реестровыйНомерВСПЗ)
        {
            // A lot with two or more customer requirements is shared, so each customer's quantity
            // must come from its own entry in customerQuantities rather than from po.quantity.
            bool isMultipleLot = lot.customerRequirements.Length > 1;
            decimal? вСпецификацииКоличество;

            if (isMultipleLot)
            {
                вСпецификацииКоличество = GetCustomerQuantity(po.customerQuantities, реестровыйНомерВСПЗ);
                // A present list with no entry for this customer means the object is not bought by
                // this customer, so no specification is made. When the list itself is null, the
                // quantity stays null and a specification is still built.
                if (вСпецификацииКоличество == null && po.customerQuantities != null)
                    return null;
            }
            else
            {
                // The quantity choice is XML-typed; the as-cast gives null whenever Item holds
                // something other than a decimal.
                вСпецификацииКоличество = po.quantity?.Item as decimal?;
            }

            // po.Item carries either the OKPD2 or the KTRU variant, and a failed cast leaves that
            // argument null. The KTRU characteristics and the OKPD2 additional characteristics
            // below are taken through null-conditional access for that reason.
            var zfcsPo0 = po.Item as zfcs_lotOKTypePurchaseObjectsPurchaseObjectOKPD2;
            var zfcsPo1 = po.Item as zfcs_lotOKTypePurchaseObjectsPurchaseObjectKTRU;

            return CreateСпецификацияFromZfcs(
            po, lot, реестровыйНомерВСПЗ, вСпецификацииКоличество, isMultipleLot, po.OKEI, po.price, po.sum,
            zfcsPo0, zfcsPo1, po.isMedicalProductSpecified ? po.isMedicalProduct : default(bool?), po.name,
            zfcsPo1?.characteristics?.characteristicsUsingReferenceInfo, zfcsPo1?.characteristics?.characteristicsUsingTextForm, zfcsPo1?.characteristics?.addCharacteristicInfoReason, zfcsPo0?.addCharacteristics);
        }
        /// <summary>
        /// Returns the quantity of the first entry whose customer registry number equals the given
        /// one. It gives null for a null array, a blank registry number, or no match. Entries
        /// without a customer are skipped by the null-conditional access. Example: entries for A
        /// (5) and B (7), asked for B, gives 7.
        /// </summary>
        private decimal? GetCustomerQuantity(zfcs_lotOKTypePurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities, string реестровыйНомерВСПЗ)
        {
            if (customerQuantities == null || string.IsNullOrWhiteSpace(реестровыйНомерВСПЗ))
                return null;
            var result = customerQuantities
                .Where(x => x.customer?.regNum == реестровыйНомерВСПЗ)
                .FirstOrDefault();
            if (result == null)
                return null;
            return result.quantity;
        }

        /// <summary>
        /// Lot numbers are one-based and a missing НомерЛота counts as 1. Example: НомерЛота 3 with
        /// two lots gives index 2, which is outside 0..1, so the warning names lot 3 and nothing is
        /// merged. A null or empty array returns with no warning.
        /// </summary>
        private void MergeOKDLots(Domain::Закупка mergeIn, zfcs_notificationOKDTypeLot[] lots)
        {
            if (lots == null || lots.Length == 0)
                return;
            var номерЛота = mergeIn.НомерЛота.GetValueOrDefault(1);
            var index = номерЛота - 1;
            if (index.IsBetween(0, lots.Length - 1))
            {
                MergeOKDLot(mergeIn, lots[index]);
                return;
            }
            validationResult.AddWarningFormat("Не удалось найти лот по номеру {0}. Извещение загружено не будет.", номерЛота);
        }

        /// <summary>
        /// Same lot selection as the OKD variant, applied to OKOU lots.
        /// </summary>
        private void MergeOKOULots(Domain::Закупка mergeIn, zfcs_notificationOKOUTypeLot[] lots)
        {
            if (lots == null || lots.Length == 0)
                return;
            var номерЛота = mergeIn.НомерЛота.GetValueOrDefault(1);
            var index = номерЛота - 1;
            if (index.IsBetween(0, lots.Length - 1))
            {
                MergeOKOULot(mergeIn, lots[index]);
                return;
            }
            validationResult.AddWarningFormat("Не удалось найти лот по номеру {0}. Извещение загружено не будет.", номерЛота);
        }

        /// <summary>
        /// Same lot selection, but the public-discussion flag is read here from the chosen lot
        /// before the common merge.
        /// </summary>
        private void MergeOKLots(Domain::Закупка mergeIn, zfcs_notificationOKTypeLot[] lots)
        {
            if (lots == null || lots.Length == 0)
                return;
            var номерЛота = mergeIn.НомерЛота.GetValueOrDefault(1);
            var индекс = номерЛота - 1;
            if (индекс.IsBetween(0, lots.Length - 1))
            {
                var lot = lots[индекс];
                // Public discussion is treated as required only when the XML states it and it is
                // true; an unspecified value means false.
                var mustPublicDiscussion = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
                MergeOKLot(mergeIn, lot, mustPublicDiscussion);
                return;
            }
            validationResult.AddWarningFormat("Не удалось найти лот по номеру {0}. Извещение загружено не будет.", номерЛота);
        }

        /// <summary>
        /// For plain lot types there is no public-discussion field to read, so false is always
        /// passed.
        /// </summary>
        private void MergeOKLots(Domain::Закупка mergeIn, zfcs_lotOKType[] lots)
        {
            if (lots == null || lots.Length == 0)
                return;
            var номерЛота = mergeIn.НомерЛота.GetValueOrDefault(1);
            var индекс = номерЛота - 1;
            if (индекс.IsBetween(0, lots.Length - 1))
            {
                MergeOKLot(mergeIn, lots[индекс], false);
                return;
            }
            validationResult.AddWarningFormat("Не удалось найти лот по номеру {0}. Извещение загружено не будет.", номерЛота);
        }

        /// <summary>
        /// A null lot is ignored. Otherwise the OKD lot is handed to the common OK merge together
        /// with its own public-discussion flag.
        /// </summary>
        private void MergeOKDLot(Domain::Закупка mergeIn, zfcs_notificationOKDTypeLot lot)
        {
            if (lot == null)
                return;
            var mustPublicDiscussion = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
            MergeOKLot(mergeIn, lot, mustPublicDiscussion);
        }

        private void MergeOKOULot(Domain::Закупка mergeIn, zfcs_notificationOKOUTypeLot lot)
        {
            if (lot == null)
                return;
            var mustPublicDiscussion = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
            MergeOKLot(mergeIn, lot, mustPublicDiscussion);
        }

        /// <summary>
        /// Shared merge for every OK lot kind. It writes into
        /// mergeIn.ExplicitSpecifiedПланированиеЗакупки, which it reads without calling Ensure, so
        /// that object must already be set on mergeIn before this runs.
        /// </summary>
        private void MergeOKLot(Domain::Закупка mergeIn, zfcs_lotOKType lot, bool mustPublicDiscussion)
        {
            if (lot == null)
                return;
            var explicitSpecifiedПланированиеЗакупки = mergeIn.ExplicitSpecifiedПланированиеЗакупки;

            CheckCurrency(lot.currency, true);
            MergeOKCustomerRequirements(mergeIn, lot.customerRequirements);
            MergeИсточникФинансирования(mergeIn, lot.financeSource);
            // The standard contract number is overwritten only by a non-empty value, so an earlier
            // one survives an empty field.
            if (!string.IsNullOrEmpty(lot?.standardContractNumber))
                mergeIn.НомерТиповогоКонтракта = lot?.standardContractNumber;
            explicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество = lot.quantityUndefined;
            // XmlMaxPrice holds the parsed lot maximum price as returned by TryParseAmount.
            explicitSpecifiedПланированиеЗакупки.XmlMaxPrice = TryParseAmount(lot.maxPrice);
            MergePreferenses(mergeIn, lot.preferenses);
            MergeRequirements(mergeIn, lot.requirements);
            MergeRestrictionsZfcs(mergeIn, lot.restrictions, lot.restrictInfo);
            explicitSpecifiedПланированиеЗакупки.ОбщественноеОбсуждениеОбязательно = mustPublicDiscussion;
            // The specifications are replaced last, after all lot-level fields are set.
            MergeOKPurchaseObjects(mergeIn, lot.purchaseObjects, lot);
            // A blank addInfo leaves any earlier value untouched; a non-blank one is stored
            // trimmed.
            if (!string.IsNullOrWhiteSpace(lot.addInfo))
                explicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = lot.addInfo.Trim();
        }

        /// <summary>
        /// Prefers the requirement whose customer registry number matches the purchase's customer
        /// and falls back to the first one. An empty array yields null, which
        /// MergeOKCustomerRequirement ignores. A null array returns at once.
        /// </summary>
        private void MergeOKCustomerRequirements(Domain::Закупка mergeIn, zfcs_lotOKTypeCustomerRequirement[] customerRequirements)
        {
            if (customerRequirements == null)
                return;
            var требованиеЗаказчика =
                customerRequirements.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                ??
                customerRequirements.FirstOrDefault();
            MergeOKCustomerRequirement(mergeIn, требованиеЗаказчика);
        }

        /// <summary>
        /// Warns and stops only when both the purchase-object list and the drug information are
        /// missing. When drug information is present, it takes precedence over purchase objects.
        /// </summary>
        private void MergeOKPurchaseObjects(Domain::Закупка mergeIn, zfcs_lotOKTypePurchaseObjects purchaseObjects, zfcs_lotOKType lot)
        {
            if (purchaseObjects == null || purchaseObjects.purchaseObject == null)
                if (lot?.drugPurchaseObjectsInfo == null)
                {
                    Warn("В извещении не задано ни одной спецификации");
                    return;
                }
            var спз = mergeIn.Заказчик.РеестровыйНомерВСПЗ;

            if (lot?.drugPurchaseObjectsInfo == null)
            {
                // SetСпецификации receives a deferred Select, so CreateСпецификацияOK runs when
                // that sequence is enumerated. Its elements can be null for objects that belong to
                // other customers.
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                    purchaseObjects.purchaseObject.Select(x => CreateСпецификацияOK(lot, x, спз))
                );
            }
            else
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                    CreateСпецификацияFromDrugInfo(lot.drugPurchaseObjectsInfo, lot, mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                );
            }
        }

        /// <summary>
        /// Copies one customer's requirement into the planning data. A null requirement is ignored.
        /// </summary>
        private void MergeOKCustomerRequirement(Domain::Закупка mergeIn, zfcs_lotOKTypeCustomerRequirement customerRequirement)
        {
            if (customerRequirement == null)
                return;
            MergeDeliveryPlace(mergeIn, customerRequirement.Item);
            // A missing or unparsable customer maximum price becomes 0 through GetValueOrDefault
            // rather than null.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = Mirivex.Clr.StringExtensions.ToDecimalNull(customerRequirement.maxPrice).GetValueOrDefault();
            // Each guarantee is replaced only when the XML contains it, so absent blocks keep
            // earlier values.
            if (customerRequirement.applicationGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок = GetОбеспечениеЗаявок(mergeIn.Заказчик, customerRequirement.applicationGuarantee, false);
            if (customerRequirement.contractGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);
            if (customerRequirement.provisionWarranty != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.provisionWarranty, false);
            // Only an advance stated in percent is taken, and its unit is then set to Проценты. An
            // advance without a percent value leaves both fields as they were.
            if (customerRequirement.advancePaymentSum?.sumInPercents != null)
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal)customerRequirement.advancePaymentSum.sumInPercents;
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
            }
            // Delivery terms are assigned unconditionally, so a missing value clears an earlier
            // one.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = customerRequirement.deliveryTerm;
            // BOInfo feeds both the payment plans and the obligation information.
            MergeПланыОплатИзвещения(mergeIn, customerRequirement.budgetFinancings, customerRequirement.nonbudgetFinancings, customerRequirement.BOInfo);
            MergeИнформацияОбОбязательствах(mergeIn, customerRequirement.BOInfo);
            MergeИнформацияОбИнтеграции(mergeIn, customerRequirement.PlanInfo, customerRequirement.purchaseCode);
        }
        /// <summary>
        /// Merges a quotation-request notification in a fixed order: common notification fields,
        /// then procedure info, the lot, contract-service info and attachments. A null notification
        /// leaves mergeIn unchanged.
        /// </summary>
        private void MergeZK([NotNull] Domain::Закупка mergeIn, [CanBeNull] zfcs_notificationZKType notificationType, Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты.ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
                return;
            MergeNotificationType(mergeIn, notificationType);
            MergeZKProcedureInfo(mergeIn, notificationType.procedureInfo);
            MergeZKLot(mergeIn, notificationType.lot);
            // Contract-service info is assigned even when null, replacing any earlier value.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ИнформацияОКонтрактнойСлужбе = notificationType.contractServiceInfo;
            MergeAttachments(mergeIn, notificationType.attachments);
        }

        /// <summary>
        /// Fills the procedure information for a quotation request, creating the planning and
        /// procedure objects if they are missing. A null procedureInfo changes nothing.
        /// </summary>
        private void MergeZKProcedureInfo(Domain::Закупка mergeIn, zfcs_notificationZKTypeProcedureInfo procedureInfo)
        {
            if (procedureInfo == null)
                return;
            var info = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();
            MergeПодачаЗаявок(info, procedureInfo.collecting);
            info.ИнформацияОПодаче = null; //этого больше нет в этой версии
            MergeЗаключениеКонтрактаZK(info, procedureInfo.contracting);
            // The quotation form is read from procedureInfo.collecting directly, after
            // MergeПодачаЗаявок has been given the same block.
            info.ИнформацияПоЗапросуКотировок.ФормаКотировочныхЗаявок = procedureInfo.collecting.form;
            MergeВскрытиеЗаявок(info, procedureInfo.opening);
            // When an opening date exists, it is converted from UTC to local time and becomes the
            // date the purchase is held.
            if (info.ВскрытиеЗаявок?.ДатаВскрытияUtc != null)
                mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = info.ВскрытиеЗаявок.ДатаВскрытияUtc.Value.AsUtcToLocal();
        }

        /// <summary>
        /// ZK counterpart of MergeOKLot. It also reads the planning object without Ensure, so that
        /// object has to exist before this runs.
        /// </summary>
        private void MergeZKLot(Domain::Закупка mergeIn, zfcs_notificationZKTypeLot lot)
        {
            if (lot == null)
                return;
            var планированиеЗакупки = mergeIn.ExplicitSpecifiedПланированиеЗакупки;

            CheckCurrency(lot.currency, true);
            MergeZKCustomerRequirements(mergeIn, lot.customerRequirements);
            MergeИсточникФинансирования(mergeIn, lot.financeSource);
            планированиеЗакупки.НевозможноОпределитьКоличество = lot.quantityUndefined;
            планированиеЗакупки.XmlMaxPrice = TryParseAmount(lot.maxPrice);
            MergePreferenses(mergeIn, lot.preferenses);
            MergeRequirements(mergeIn, lot.requirements);
            MergeRestrictionsZfcs(mergeIn, lot.restrictions, lot.restrictInfo);
            MergeZKPurchaseObjects(mergeIn, lot.purchaseObjects, lot);
            // Public discussion is required only when the flag is both specified and true.
            планированиеЗакупки.ОбщественноеОбсуждениеОбязательно = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
            if (!string.IsNullOrWhiteSpace(lot.addInfo))
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = lot.addInfo.Trim();
            // The justification of the maximum price is assigned even when it is null.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ОбоснованиеНачальнойМакимальнойЦены = lot.maxPriceInfo;
        }

        /// <summary>
        /// Same selection as the OK purchase objects: warns when both sources are missing, and uses
        /// drug info first when it is present.
        /// </summary>
        private void MergeZKPurchaseObjects(Domain::Закупка mergeIn, zfcs_lotZKTypePurchaseObjects purchaseObjects, zfcs_notificationZKTypeLot lot)
        {
            if (purchaseObjects == null || purchaseObjects.purchaseObject == null)
                if (lot?.drugPurchaseObjectsInfo == null)
                {
                    Warn("В извещении не задано ни одной спецификации");
                    return;
                }
            var спз = mergeIn.Заказчик.РеестровыйНомерВСПЗ;

            if (lot?.drugPurchaseObjectsInfo == null)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                    purchaseObjects.purchaseObject.Select(x => CreateСпецификацияZK(lot, x, спз))
                );
            }
            else
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                    CreateСпецификацияFromDrugInfo(lot.drugPurchaseObjectsInfo, lot, mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                );
            }
        }

        /// <summary>
        /// Picks the requirement for the purchase's customer, or otherwise the first. An empty
        /// array yields null, which the next call ignores.
        /// </summary>
        private void MergeZKCustomerRequirements(Domain::Закупка mergeIn, zfcs_lotZKTypeCustomerRequirement[] customerRequirements)
        {
            var требованиеЗаказчика =
                customerRequirements.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                ??
                customerRequirements.FirstOrDefault();
            MergeZKCustomerRequirement(mergeIn, требованиеЗаказчика);
        }

        /// <summary>
        /// Copies a ZK customer requirement. Unlike the OK version, it takes only the contract
        /// guarantee and also records the unilateral-rejection info.
        /// </summary>
        private void MergeZKCustomerRequirement(Domain::Закупка mergeIn, zfcs_lotZKTypeCustomerRequirement customerRequirement)
        {
            if (customerRequirement == null)
                return;
            MergeDeliveryPlace(mergeIn, customerRequirement.Item);
            // A missing or unparsable maximum price becomes 0.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = customerRequirement.maxPrice.ToDecimalNull().GetValueOrDefault();

            if (customerRequirement.contractGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта =
                    GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = customerRequirement.deliveryTerm;
            MergeПланыОплатИзвещения(mergeIn, customerRequirement.budgetFinancings, customerRequirement.nonbudgetFinancings,
                customerRequirement.BOInfo);
            MergeИнформацияОбОбязательствах(mergeIn, customerRequirement.BOInfo);
            MergeИнформацияОбИнтеграции(mergeIn, customerRequirement.PlanInfo, customerRequirement.purchaseCode);
            // The procedure-info object may be absent when the notification had no procedureInfo,
            // so it is created here before onesideRejection is stored.
            if (mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ИнформацияОПроцедуреЗакупки == null)
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ИнформацияОПроцедуреЗакупки = new Domain::ИнформацияОПроцедуреЗакупки();
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ИнформацияОПроцедуреЗакупки.ИнфОВозможностиОдностороннегоОтказа = customerRequirement.onesideRejection;
            // As in the OK version, only a percent advance is taken and its unit is set to
            // percent.
            if (customerRequirement.advancePaymentSum?.sumInPercents != null)
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal)customerRequirement.advancePaymentSum.sumInPercents;
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
            }
        }

        /// <summary>
        /// ZK counterpart of CreateСпецификацияOK, with the same quantity rule. In a multi-customer
        /// lot, it returns null when the customer has no entry in a present quantity list.
        /// </summary>
        private Domain::СпецификацияЗакупки CreateСпецификацияZK(zfcs_notificationZKTypeLot lot, zfcs_lotZKTypePurchaseObjectsPurchaseObject po, string реестровыйНомерВСПЗ)
        {
            bool isMultipleLot = lot.customerRequirements.Length > 1;
            decimal? вСпецификацииКоличество;

            if (isMultipleLot)
            {
                вСпецификацииКоличество = GetCustomerQuantity(po.customerQuantities, реестровыйНомерВСПЗ);
                if (вСпецификацииКоличество == null && po.customerQuantities != null)
                    return null;
            }
            else
            {
                вСпецификацииКоличество = po.quantity?.Item as decimal?;
            }

            var zfcsPo0 = po.Item as zfcs_lotZKTypePurchaseObjectsPurchaseObjectOKPD2;
            var zfcsPo1 = po.Item as zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRU;

            return CreateСпецификацияFromZfcs(
            po, lot, реестровыйНомерВСПЗ, вСпецификацииКоличество, isMultipleLot, po.OKEI, po.price, po.sum,
            zfcsPo0, zfcsPo1, po.isMedicalProductSpecified ? po.isMedicalProduct : default(bool?), po.name,
            zfcsPo1?.characteristics?.characteristicsUsingReferenceInfo, zfcsPo1?.characteristics?.characteristicsUsingTextForm, zfcsPo1?.characteristics?.addCharacteristicInfoReason, zfcsPo0?.addCharacteristics);
        }

    }
}
