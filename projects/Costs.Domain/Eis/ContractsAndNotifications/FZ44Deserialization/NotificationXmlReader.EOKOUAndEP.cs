/*
 * Merges three kinds of 44-FZ notification XML (EOKOU, EP and EZK) into an existing Закупка and
 * its ПланированиеЗакупки. Each entry method returns early on a null document, then makes sure the
 * planning object exists. It then copies procedure dates, customer requirements, contract
 * conditions, preferences, requirements and restrictions. Purchase objects split into a drug
 * branch and a non-drug branch, and each branch builds one СпецификацияЗакупки per XML object.
 * When the notice lists several customers, the customer's own registry number selects its
 * quantity. Problems go to Warn or to the shared validationResult.
 */
using Costs.Eis.Scheme;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using System.Linq;
using zfcs_notificationEPTypeLotCustomerRequirement = Costs.Eis.Scheme.Fz44.zfcs_notificationEPTypeLotCustomerRequirement;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Объединение с ЭОК-ОУ
        /// </summary>
        void MergeEOKOU(Закупка mergeIn, notificationEOKOUType eokou, ImportDocumentWrapper importDocumentWrapper)
        {
            // A null document leaves the purchase unchanged.
            if (eokou == null)
                return;

            MergeNotificationType(mergeIn, eokou);

            // Creates the planning object if it is missing and returns it, so the procedure-info
            // merges below all write into the same instance.
            var планированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();

            // Collecting and scoring info exist only on the notificationEOKOUPFType subtype. With
            // any other runtime type, "as" plus ?. passes null to these merges.
            MergeПодачаЗаявок(планированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки(), (eokou as notificationEOKOUPFType)?.notificationInfo?.procedureInfo?.collectingInfo);
            MergeРассмотрениеЗаявок(планированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки(), (eokou as notificationEOKOUPFType)?.notificationInfo?.procedureInfo?.scoringInfo);
            MergeCustomerRequirements(mergeIn, (eokou as notificationEOKOUPFType).notificationInfo?.customerRequirementsInfo);
            // The whole notificationInfo goes along with purchaseObjectsInfo because the drug
            // branch counts customerRequirementsInfo and the non-drug branch reads the maximum
            // price from contractConditionsInfo.
            MergeEOKOUPurchaseObjectInfo(mergeIn, (eokou as notificationEOKOUPFType)?.notificationInfo?.purchaseObjectsInfo, (eokou as notificationEOKOUPFType)?.notificationInfo);
            MergeContractConditions(mergeIn, (eokou as notificationEOKOUPFType).notificationInfo?.contractConditionsInfo);
            MergePreferenses(mergeIn, (eokou as notificationEOKOUPFType).notificationInfo?.preferensesInfo);
            MergeRequirements(mergeIn, (eokou as notificationEOKOUPFType).notificationInfo?.requirementsInfo);
            MergeRestrictionsEp(планированиеЗакупки, (eokou as notificationEOKOUPFType).notificationInfo?.restrictionsInfo);
            MergeMustPublicDiscussion(mergeIn, (eokou as notificationEOKOUPFType).notificationInfo?.mustPublicDiscussion);
        }
        /// <summary>
        /// Sends the purchase-object choice element to the drug or non-drug specification builder.
        /// Item types other than these two are ignored.
        /// </summary>
        void MergeEOKOUPurchaseObjectInfo(Закупка mergeIn,
            notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo,
            notificationEOKOUPFTypeNotificationInfo notificationInfo)
        {
            if (purchaseObjectsInfo == null)
                return;

            if (purchaseObjectsInfo.Item is purchaseDrugObjectsInfoType drug)
            {
                MergePurchaseDrugObjectsInfoType(mergeIn, drug, notificationInfo);
                return;
            }

            if (!(purchaseObjectsInfo.Item is notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug))
                return;

            MergeNotificationEOKOUTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(mergeIn, notDrug, notificationInfo);
        }
        void MergePurchaseDrugObjectsInfoType(Закупка mergeIn, purchaseDrugObjectsInfoType drug, notificationEOKOUPFTypeNotificationInfo notificationInfo)
        {
            MergeEOKPurchaseObjectsDrugs(mergeIn, drug.drugPurchaseObjectInfo, notificationInfo);
        }

        private void MergeEOKPurchaseObjectsDrugs(Закупка mergeIn, purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo, notificationEOKOUPFTypeNotificationInfo notificationInfo)
        {
            // A missing or empty drug list is only a warning, and the purchase's current
            // specifications are left as they are.
            if (drugPurchaseObjectInfo == null || drugPurchaseObjectInfo.IsEmpty())
            {
                Warn("В извещении не задано ни одной спецификации");
                return;
            }

            // Builds one specification per drug entry and drops null results. Those are entries
            // skipped for lacking this customer's quantity in a multi-customer notice.
            mergeIn
                .EnsureExplicitSpecifiedПланированиеЗакупки()
                .SetСпецификации(
                    drugPurchaseObjectInfo
                        .Select(x => CreateСпецификацияFromDrugInfo(x, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ))
                        .Where(x => x != null)
                );
        }
        private СпецификацияЗакупки CreateСпецификацияFromDrugInfo(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugsPurchaseObjectInfo, notificationEOKOUPFTypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            // More than one customer requirement counts as several customers. A null or
            // single-element array counts as one customer.
            bool несколькоПотребителей = (notificationInfo.customerRequirementsInfo != null) && notificationInfo.customerRequirementsInfo.Length > 1;

            // This flag stays false here, so with several customers an entry without this
            // customer's quantity gives null and is filtered out by the caller.
            bool допускатьБезКоличества = false;
            decimal? количество = GetPurchaseQuantityDrugEp(drugsPurchaseObjectInfo, реестровыйНомерВспзЗаказчика, несколькоПотребителей);
            if (несколькоПотребителей && допускатьБезКоличества == false && количество.HasValue == false)
                return null;

            var спецификация = new СпецификацияЗакупки();
            var price = TryParseAmount(drugsPurchaseObjectInfo.pricePerUnit);
            спецификация.ЦенаЗаЕдиницу = price;
            
            // In a multi-customer notice the sum is quantity times unit price, for example 3 ×
            // 120.50 = 361.50. If either value is missing, Сумма is left unset.
            if (несколькоПотребителей)
            {
                if (price.HasValue && количество.HasValue)
                    спецификация.Сумма = количество.Value * price.Value;
            }
            else if (количество.HasValue)
            {
                спецификация.Сумма = количество.Value;
            }

            // The specification being built is passed in, so the drug loader can refer to it
            // before it is returned.
            спецификация.ЛекарственныйПрепаратContainer = this.LoadЛекарственныйПрепарат(спецификация, drugsPurchaseObjectInfo);

            return спецификация;
        }
        void MergeNotificationEOKOUTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(
            Закупка mergeIn,
            notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo notDrug,
            notificationEOKOUPFTypeNotificationInfo notificationInfo)
        {
            // This call must come first, because the next two lines use
            // ExplicitSpecifiedПланированиеЗакупки directly and rely on it already being created.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = notDrug.quantityUndefined;

            // A missing or unparsable total sum is stored as 0, while a missing maximum price
            // stays null.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlNotDrugTotalSum = TryParseAmount(notDrug.totalSum) ?? 0;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlMaxPrice = TryParseAmount(notificationInfo?.contractConditionsInfo?.maxPriceInfo?.maxPrice);

            var purchaseObjects = notDrug.purchaseObject;
            MergeEOKOUPurchaseObjects(mergeIn, purchaseObjects, notDrug, notificationInfo);
        }
        void MergeEOKOUPurchaseObjects(
            Закупка mergeIn,
            purchaseObjectsTypePurchaseObject[] purchaseObjects,
            notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo obj,
            notificationEOKOUPFTypeNotificationInfo notificationInfo)
        {
            // In the non-drug path an empty object list is a validation error, unlike the warning
            // in the drug path.
            if (purchaseObjects == null || purchaseObjects.IsEmpty())
            {
                validationResult.AddError("В извещении ЗКЭ не задано ни одной спецификации");
                return;
            }

            // Unlike the drug path, null specifications are not filtered out here.
            mergeIn
                .EnsureExplicitSpecifiedПланированиеЗакупки()
                .SetСпецификации(
                    purchaseObjects
                        .Select(x => CreateСпецификацияFromEOKOU(x, obj, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ))
                );
        }


        /// <summary>
        /// Объединение с ЭОК-ПФ
        /// </summary>
        void MergeEP(Закупка mergeIn, zfcs_notificationEPType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            // A null document leaves the purchase unchanged.
            if (notificationType == null)
                return;

            // Creates the integration info on demand so the purchase number always has a place to
            // go.
            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();

            mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;

            MergeplacingWay(mergeIn, notificationType.placingWay);

            // Only the date part of docPublishDate is kept. The planning object must exist here
            // because MergeEPLot and the next line use it without a null check.
            if (mergeIn.ExplicitSpecifiedПланированиеЗакупки == null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки = new ПланированиеЗакупки(notificationType.docPublishDate.Date);
            else
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = notificationType.docPublishDate.Date;

            mergeIn.ExplicitSpecifiedПланированиеЗакупки.Название = notificationType.purchaseObjectInfo;

            MergeEPLot(mergeIn, notificationType.lot);

            MergeAttachments(mergeIn, notificationType.attachments);
        }
        /// <summary>
        /// Order matters in this method. The customer requirement sets ОриентировочнаяНМЦК first,
        /// and the lot maximum price can overwrite it when the quantity is undefined.
        /// </summary>
        void MergeEPLot(Закупка mergeIn, zfcs_notificationEPTypeLot lot)
        {
            if (lot == null)
                return;

            CheckCurrency(lot.currency, true);

            // если в заказе несколько заказчиков, следует использовать только тот, кто указан в качестве участника (this.УчастникРассмотренияЗаявок).
            MergeEPCustomerRequirements(mergeIn, lot.customerRequirements);

            MergeИсточникФинансирования(mergeIn, lot.financeSource);

            // An empty standard contract number keeps whatever number the purchase already has.
            if (!string.IsNullOrEmpty(lot?.standardContractNumber))
                mergeIn.НомерТиповогоКонтракта = lot?.standardContractNumber;

            var planning = mergeIn.ExplicitSpecifiedПланированиеЗакупки;

            // With an undefined quantity the lot maximum price replaces the customer's price as
            // the approximate initial price. For example, a customer price of 500 and a lot price
            // of 800 give 800.
            if (lot.quantityUndefined)
            {
                planning.НевозможноОпределитьКоличество = true;
                var maxPrice = TryParseAmount(lot.maxPrice);
                if (maxPrice.HasValue)
                    planning.ОриентировочнаяНМЦК = maxPrice.Value;
            }

            // Assigned unconditionally, so a notice with a defined quantity clears a flag left
            // true by earlier data.
            planning.НевозможноОпределитьКоличество = lot.quantityUndefined;

            // Stays null when the lot maximum price is missing or cannot be parsed.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlMaxPrice = TryParseAmount(lot.maxPrice);
            

            MergePreferenses(mergeIn, lot.preferenses);
            MergeRequirements(mergeIn, lot.requirements);
            MergeRestrictionsZfcs(mergeIn, lot.restrictions, lot.restrictInfo);

            MergeEPPurchaseObjects(mergeIn, lot.purchaseObjects, lot);

            // True only when the element is present and set. An absent element resets the flag to
            // false.
            planning.ОбщественноеОбсуждениеОбязательно = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
        }
        void MergeEPPurchaseObjects(Закупка mergeIn, zfcs_notificationEPTypeLotPurchaseObjects purchaseObjects, zfcs_notificationEPTypeLot lot)
        {
            // Warns only when there is neither a non-drug object list nor drug info.
            if ((purchaseObjects == null || purchaseObjects.purchaseObject == null) && lot.With(x => x.drugPurchaseObjectsInfo) == null)
            {
                Warn("В извещении не задано ни одной спецификации");
                return;
            }

            string реестровыйНомерВСПЗ = mergeIn.Заказчик.РеестровыйНомерВСПЗ;
            // When drug info is present it takes precedence, and the non-drug purchaseObjects list
            // is ignored.
            if (lot.With(x => x.drugPurchaseObjectsInfo) == null)
                mergeIn
                    .EnsureExplicitSpecifiedПланированиеЗакупки()
                    .SetСпецификации(
                        purchaseObjects.purchaseObject
                            .Select(x => CreateСпецификацияEP(lot, x, реестровыйНомерВСПЗ))
                    );
            else
                mergeIn
                    .EnsureExplicitSpecifiedПланированиеЗакупки()
                    .SetСпецификации(CreateСпецификацияFromDrugInfo(lot.drugPurchaseObjectsInfo, lot, mergeIn.Заказчик.РеестровыйНомерВСПЗ));
        }
        /// <summary>
        /// Prefers the requirement whose customer registry number matches this purchase's customer,
        /// otherwise the first one. An empty array yields null, which the next method ignores.
        /// </summary>
        void MergeEPCustomerRequirements(Закупка mergeIn, zfcs_notificationEPTypeLotCustomerRequirement[] customerRequirements)
        {
            var customerRequirement = customerRequirements.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ) //есть заказчик, наш заказчик
                                      ?? customerRequirements.FirstOrDefault(); //нет заказчика, первый

            MergeEPCustomerRequirement(mergeIn, customerRequirement);
        }
        void MergeEPCustomerRequirement(Закупка mergeIn, zfcs_notificationEPTypeLotCustomerRequirement customerRequirement)
        {
            if (customerRequirement == null)
                return;

            MergeDeliveryPlace(mergeIn, customerRequirement.Item); /* <deliveryPlace> и <deliveryPlaces> */
            // A missing or non-convertible maxPrice becomes 0, both here and in
            // XmlCustomerMaxPrice below.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК = customerRequirement.maxPrice.ToDecimalNull() ?? 0;

            // Without a guarantee element, the existing contract guarantee is kept.
            if (customerRequirement.contractGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = customerRequirement.deliveryTerm;

            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = customerRequirement.maxPrice.ToDecimalNull() ?? 0;

            // Only PurchaseDataMergerException is turned into a warning. After it, the integration
            // and obligation merges below still run, and other exceptions propagate.
            try
            {
                MergeПланыОплатИзвещения(mergeIn, customerRequirement.budgetFinancings, customerRequirement.nonbudgetFinancings, customerRequirement.BOInfo);
            }
            catch (PurchaseDataMergerException e)
            {
                validationResult.AddWarningFormat("Не удалось загрузить план оплаты: {0}", e.Message);
            }

            // мержим код закупки из извещений. 
            MergeИнформацияОбИнтеграции(mergeIn, customerRequirement.tenderPlanInfo, customerRequirement.purchaseCode);
            MergeИнформацияОбОбязательствах(mergeIn, customerRequirement.BOInfo);
        }
        СпецификацияЗакупки CreateСпецификацияEP(zfcs_notificationEPTypeLot lot,
            zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject po,
            string реестровыйНомерВСПЗ)
        {
            // Several customers means more than one customer requirement on the lot.
            bool несколькоПотребителей = (lot.customerRequirements.Length > 1);

            decimal? количество;
            if (несколькоПотребителей)
            {
                // If customerQuantities exists but has no entry for this customer, the object is
                // skipped. If the list itself is absent, the specification is still built with a
                // null quantity.
                количество = this.GetCustomerQuantity(po.customerQuantities, реестровыйНомерВСПЗ);
                if (!количество.HasValue && po.customerQuantities != null)
                    return null;
            }
            else
            {
                // Only a decimal Item gives a quantity. Any other choice yields null.
                object obj = po.quantity?.Item;
                количество = obj as decimal?;
            }
            // At most one of these casts succeeds. Characteristics are read from the KTRU variant
            // and additional characteristics from the OKPD2 variant.
            var itemOKPD2 = po.Item as zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectOKPD2;
            var itemKTRU = po.Item as zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRU;

            return CreateСпецификацияFromZfcs(po, lot, реестровыйНомерВСПЗ, количество, несколькоПотребителей, po.OKEI, po.price, po.sum,
                itemOKPD2, itemKTRU, po.isMedicalProductSpecified ? po.isMedicalProduct : (bool?)null /* существует МНН, необходимо для очистки значения при обновлении */,
                po.name, itemKTRU?.characteristics?.characteristicsUsingReferenceInfo, itemKTRU?.characteristics?.characteristicsUsingTextForm, itemKTRU?.characteristics?.addCharacteristicInfoReason, itemOKPD2?.addCharacteristics);
        }
        decimal? GetCustomerQuantity(zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities, string реестровыйНомерВСПЗ)
        {
            // A blank registry number can match no customer, so no quantity is returned.
            if (customerQuantities == null || string.IsNullOrWhiteSpace(реестровыйНомерВСПЗ))
                return null;

            // Entries with a null customer are skipped by ?., and the first matching registry
            // number wins.
            var cQuantity = customerQuantities
                .Where(x => x.customer?.regNum == реестровыйНомерВСПЗ)
                .FirstOrDefault();

            if (cQuantity == null)
                return null;

            return cQuantity.quantity;
        }


        /// <summary>
        /// Объединение с ЭОК-З
        /// </summary>
        void MergeEZK(Закупка mergeIn, notificationEZKType ezk, ImportDocumentWrapper importDocumentWrapper)
        {
            // A null document leaves the purchase unchanged.
            if (ezk == null)
                return;

            MergeNotificationType(mergeIn, ezk);

            var планированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();

            MergeПодачаЗаявок(планированиеЗакупки.EnsureИнформацияОПроцедуреЗакупки(), ezk?.notificationInfo?.procedureInfo?.collectingInfo);
            MergeEZKPurchaseObjectInfo(mergeIn, ezk?.notificationInfo?.purchaseObjectsInfo, ezk?.notificationInfo);
            MergeContractConditions(mergeIn, ezk.notificationInfo?.contractConditionsInfo);
            // Overwritten even when the justification is absent, which clears an earlier value.
            планированиеЗакупки.ОбоснованиеНачальнойМакимальнойЦены = ezk.notificationInfo?.contractConditionsInfo?.maxPriceJustification;
            // The price-formula flag changes only when the XML marks it as specified.
            if (ezk.notificationInfo?.contractConditionsInfo?.maxPriceInfo?.isContractPriceFormulaSpecified ?? false)
                планированиеЗакупки.УказатьФормулуЦены = ezk.notificationInfo.contractConditionsInfo.maxPriceInfo.isContractPriceFormula;

            MergeCustomerRequirements(mergeIn, ezk.notificationInfo?.customerRequirementsInfo);
            MergePreferenses(mergeIn, ezk.notificationInfo?.preferensesInfo);
            MergeRequirements(mergeIn, ezk.notificationInfo?.requirementsInfo);
            MergeRestrictionsEp(планированиеЗакупки, ezk.notificationInfo?.restrictionsInfo);
            MergeMustPublicDiscussion(mergeIn, ezk.notificationInfo?.mustPublicDiscussion);
            // Copied as is, so a missing contract service element sets the field to null.
            планированиеЗакупки.ИнформацияОКонтрактнойСлужбе = ezk?.notificationInfo?.contractServiceInfo;
        }
        void MergeEZKPurchaseObjectInfo(Закупка mergeIn, notificationEZKTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo, notificationEZKTypeNotificationInfo notificationInfo)
        {
            if (purchaseObjectsInfo == null)
                return;

            // A null customerRequirementsInfo makes the lifted comparison false, so it counts as a
            // single customer.
            bool severalCustomers = notificationInfo.customerRequirementsInfo?.Length > 1;

            // The drug branch also gets the drug element's quantityUndefined flag and the customer
            // count.
            if (purchaseObjectsInfo.Item is notificationEZKTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo drugs)
            {
                // Лекарственные препараты
                MergeEZKPurchaseObjectsDrugs(mergeIn, drugs.drugPurchaseObjectInfo, severalCustomers, drugs.quantityUndefined);
                return;
            }
            if (purchaseObjectsInfo.Item is notificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo obj)
            {
                MergeNotificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo(mergeIn, obj, notificationInfo);
                return;
            }
       }

        /// <summary>
        /// Returns on a null array. Otherwise it picks the requirement of this purchase's customer,
        /// or the first one, which is null for an empty array.
        /// </summary>
        void MergeCustomerRequirements(Закупка mergeIn, customerRequirementEZKType[] customerRequirementsInfo)
        {
            if (customerRequirementsInfo == null)
                return;

            var customerRequirement = customerRequirementsInfo.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ) //есть заказчик, наш заказчик
                                      ?? customerRequirementsInfo.FirstOrDefault(); //нет заказчика, первый

            MergeEZKCustomerRequirement(mergeIn, customerRequirement);
        }
    }
}
