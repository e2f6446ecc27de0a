/*
 * Merges parsed notification XML objects into a Закупка, filling mostly its explicitly specified
 * planning section: guarantees, delivery terms, payment plans, procedure dates and purchase
 * specifications. MergeEZT2020 builds specifications from either ordinary or drug purchase
 * objects, depending on the runtime type of notificationInfo.Item, and then merges the sections
 * shared by both kinds. The customer's registry number from mergeIn.Заказчик is threaded into
 * specification building so that, in a joint purchase, quantities and requirements belonging to
 * this customer are picked out. A missing specification list is recorded in validationResult
 * instead of being thrown, and the purchase's specifications are then left as they were.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Utilities;
using Costs.Eis.Scheme.Fz44;
using MoreLinq;
using Newtonsoft.Json;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Each guarantee is overwritten only when its XML element is present, so values already on
        /// the purchase survive when an element is absent. This method reads
        /// ExplicitSpecifiedПланированиеЗакупки without the Ensure call, so that section must
        /// already exist.
        /// </summary>
        private void MergeEZPCustomerRequirement(Закупка mergeIn, customerRequirementEZPType customerRequirement)
        {
            if (customerRequirement == null)
                return;

            MergeEZPContractConditions(mergeIn, customerRequirement.contractConditionsInfo);

            if (customerRequirement.applicationGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок = GetОбеспечениеЗаявок(mergeIn.Заказчик, customerRequirement.applicationGuarantee);

            if (customerRequirement.contractGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);

            if (customerRequirement.provisionWarranty != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.provisionWarranty, false);
        }

        private void MergeEZPContractConditions(Закупка mergeIn, customerRequirementEZPTypeContractConditionsInfo contractConditionsInfo)
        {
            if (contractConditionsInfo == null)
                return;

            MergeDeliveryPlace(mergeIn, contractConditionsInfo.deliveryPlacesInfo);
            // This is assigned unconditionally, so an absent deliveryTerm clears any earlier
            // delivery term.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = contractConditionsInfo.deliveryTerm;

            // Payment plans come from exactly one source. The explicit execution payment plan
            // wins, and BOInfo is used only when that plan is absent. Obligation and integration
            // info are merged in either case.
            if (contractConditionsInfo.contractExecutionPaymentPlan != null)
                MergeПланыОплатИзContractExecutionPaymentPlan(mergeIn, contractConditionsInfo.contractExecutionPaymentPlan);
            else
                MergeПланыОплатИзBOInfoType(mergeIn, contractConditionsInfo.BOInfo);

            MergeИнформацияОбОбязательствах(mergeIn, contractConditionsInfo.BOInfo);
            MergeИнформацияОбИнтеграции(mergeIn, contractConditionsInfo.PlanInfo, contractConditionsInfo.purchaseCode);
        }

        /// <summary>
        /// Existing payment plans are always cleared first. The list is then filled from one
        /// source, tried in priority order: budget financings, then KVRs, then a single plan
        /// without KBK. If none applies, the list stays empty.
        /// </summary>
        private void MergeПланыОплатИзContractExecutionPaymentPlan(Закупка mergeIn, customerRequirementEZPTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {
            var планирование = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
            if (планирование.ExplicitSpecifiedПланыОплаты == null)
                планирование.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();
            планирование.ExplicitSpecifiedПланыОплаты.Clear();

            // The null-conditional chain yields a null int when any part is missing, and a null
            // compared with 0 is false. ВНацПроект is therefore true only for a non-empty
            // target-article array.
            планирование.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0;

            Domain.ИсточникФинансирования источникФинансирования;
            int? текущийГод;
            // The parameter itself is dereferenced here without a null check; the only call site,
            // MergeEZPContractConditions, passes it only when it is non-null.
            if (!string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource))
            {
                источникФинансирования = new Domain.ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource);
                текущийГод = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
                // A financing source read from this element is always tagged as federal budget.
                источникФинансирования.ВидБюджета = Mirivex.Domain.Standard_1_2.ВидБюджета.ФедеральныйБюджет;
            }
            else
            {
                источникФинансирования = null;
                текущийГод = null;
            }

            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null && contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
            {
                MergeBudgetFinancingsToПланОплаты(планирование.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, источникФинансирования);
                return;
            }

            if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null && contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any())
            {
                MergeKvrsInfoToПланыОплаты(
                    планирование.ExplicitSpecifiedПланыОплаты,
                    contractExecutionPaymentPlan.KVRsInfo,
                    источникФинансирования,
                    contractExecutionPaymentPlan.targetArticlesInfo,
                    текущийГод ?? DateTime.Now.Year);
                return;
            }

            // The current year can hold a value only when financingSource was non-empty, so
            // financingSourcesInfo is non-null on this path. If there is no current year, no plan
            // is created.
            if (текущийГод.HasValue)
                MergeБезКбкПланОплаты(планирование.ExplicitSpecifiedПланыОплаты, текущийГод.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, источникФинансирования);
        }

        private void MergeEZPProcedureInfo(Закупка mergeIn, procedureEZPType procedureInfo)
        {
            // The planning and procedure sections are created on demand, so the sub-merges below
            // always receive a non-null target.
            var информацияОПроцедуре = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();
            MergeПодачаЗаявок(информацияОПроцедуре, procedureInfo.collectingInfo);
            MergeРассмотрениеЗаявок(информацияОПроцедуре, procedureInfo.scoringInfo);

            // ДатаПроведения is derived from the scoring date. For example, a local end date
            // converted to UTC in MergeРассмотрениеЗаявок is converted back to local here. It is
            // left unchanged when there is no scoring date.
            if (информацияОПроцедуре.РассмотрениеЗаявок?.ДатаРассмотренияUtc.HasValue == true)
                mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = информацияОПроцедуре.РассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal();
        }

        private void MergeРассмотрениеЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, procedureEZPTypeScoringInfo scoring)
        {
            if (scoring == null)
                return;

            // The existing РассмотрениеЗаявок is reused when present, so other fields on it
            // survive. The end date is stored as UTC.
            var рассмотрение = mergeIn.РассмотрениеЗаявок ?? (mergeIn.РассмотрениеЗаявок = new РассмотрениеЗаявок());
            рассмотрение.ДатаРассмотренияUtc = scoring.endDate.AsLocalToUtc();
            рассмотрение.ИнформацияОРассмотрении = scoring.addInfo;
        }

        private void MergeEZT2020(Закупка mergeIn, notificationEZT2020Type ezt, Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты.ImportDocumentWrapper importDocumentWrapper)
        {
            if (ezt == null)
                return;

            // Common info and the XML id are merged before any specifications.
            MergeNotificationType(mergeIn, ezt);

            // Only these two Item types produce specifications. For any other type, the
            // specifications are left untouched, while the shared sections below are still merged.
            if (ezt?.notificationInfo?.Item is notificationEZT2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo)
                MergeEZT2020PurchaseObjectInfo(mergeIn, purchaseObjectsInfo, ezt?.notificationInfo);
            else if (ezt?.notificationInfo?.Item is notificationEZT2020TypeNotificationInfoDrugPurchaseObjectsInfo drugPurchaseObjectsInfo)
                MergeEZT2020DrugPurchaseObjects(mergeIn, drugPurchaseObjectsInfo, ezt?.notificationInfo);

            MergeContractConditions(mergeIn, ezt.notificationInfo?.contractConditionsInfo);
            MergeCustomerRequirementsEZT2020(mergeIn, ezt.notificationInfo?.customerRequirementsInfo);
            MergePreferenses(mergeIn, ezt.notificationInfo?.preferensesInfo);
            MergeRequirements(mergeIn, ezt.notificationInfo?.requirementsInfo);
            MergeRestrictionsEp(mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки(), ezt.notificationInfo?.restrictionsInfo);
        }

        private void MergeNotificationType(Закупка mergeIn, notificationEZT2020Type notificationType)
        {
            MergeNotificationCommonType(mergeIn, notificationType.commonInfo);
            // EisXmlId becomes null when the XML marks id as not specified, which overwrites any
            // previous value.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EisXmlId = notificationType.idSpecified ? notificationType.id : (long?)null;
        }

        private void MergeEZT2020PurchaseObjectInfo(Закупка mergeIn, notificationEZT2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo, notificationEZT2020TypeNotificationInfo notificationInfo)
        {
            if (purchaseObjectsInfo == null)
                return;

            // Ordinary purchase objects always carry a determinable quantity, so this flag is
            // reset before the specifications are rebuilt.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().НевозможноОпределитьКоличество = false;
            MergeEZT2020PurchaseObjects(mergeIn, purchaseObjectsInfo, notificationInfo);
        }

        private void MergeEZT2020PurchaseObjects(Закупка mergeIn, notificationEZT2020TypeNotificationInfoPurchaseObjectsInfo obj, notificationEZT2020TypeNotificationInfo notificationInfo)
        {
            // A null or empty purchase object array adds a validation error and leaves the
            // existing specifications in place.
            if ((obj?.purchaseObject?.Length ?? 0) == 0)
            {
                validationResult.AddError("В извещении ЭЗТ не задано ни одной спецификации");
                return;
            }

            // The object count is passed to each specification so that a joint purchase with
            // exactly one object can fall back to the customer's maximum price.
            var count = obj.purchaseObject.Length;
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                obj.purchaseObject.Select(x => CreateСпецификацияFromEZT2020(x, count, obj.type, obj.typeSpecified, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ)));
        }

        private СпецификацияЗакупки CreateСпецификацияFromEZT2020(purchaseObjectsTypePurchaseObject purchaseObject, int count, productTypeEnumType productType, bool productTypeSpecified, notificationEZT2020TypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика)
        {
            // A purchase counts as joint when the notification has more than one customer
            // requirement. The requirement matching this customer's registry number is preferred;
            // otherwise the first requirement is used.
            var этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            var требованияЗаказчика = notificationInfo.customerRequirementsInfo?.FirstOrDefault(x => x.customer.regNum == реестровыйНомерВспзЗаказчика)
                                      ?? notificationInfo.customerRequirementsInfo?.FirstOrDefault();

            var количество = GetPurchaseQuantityOld(purchaseObject, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);

            var спецификация = new СпецификацияЗакупки(0m, 1m);
            спецификация.ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkeiNewType(purchaseObject.OKEI);
            // Quantity is stored only when the OKEI unit resolves, but the raw quantity still
            // feeds the sum calculation below.
            if (спецификация.ЕдиницаИзмерения != null)
                спецификация.Количество = количество;

            var цена = TryParseAmount(purchaseObject.price);
            спецификация.ЦенаЗаЕдиницу = цена;

            // In a joint purchase, the sum is price × quantity; for example, 100 × 3 gives 300. If
            // either value is missing and there is only one object, the customer's maximum price
            // is used. Otherwise the sum is 0.
            if (этоСовместнаяЗакупка)
            {
                decimal? сумма = null;
                if (цена.HasValue && количество.HasValue)
                    сумма = цена.Value * количество.Value;
                else if (count == 1 && требованияЗаказчика?.contractConditionsInfo?.maxPriceInfo != null)
                    сумма = TryParseAmount(требованияЗаказчика.contractConditionsInfo.maxPriceInfo.maxPrice);
                спецификация.Сумма = сумма.GetValueOrDefault();
            }
            else
            {
                // In a single-customer purchase, an explicit sum wins over price × quantity. If
                // both are unavailable, Сумма keeps the value set by the constructor.
                var сумма = TryParseAmount(purchaseObject.sum);
                if (сумма.HasValue)
                    спецификация.Сумма = сумма.Value;
                else if (цена.HasValue && количество.HasValue)
                    спецификация.Сумма = цена.Value * количество.Value;
            }

            // The as-cast gives null when Item is not an OKPD2Ref. For a KTRU item, the KTRU code
            // and its refining OKPD2 code are read instead.
            спецификация.ОКПД = GetОКПД(purchaseObject.Item as OKPD2Ref);
            if (purchaseObject.Item is purchaseObjectsTypePurchaseObjectKTRU ktru)
            {
                спецификация.КТРУ = ktru.code;
                спецификация.УточнениеОКПД2 = ktru?.OKPD2?.OKPDCode;
            }

            спецификация.МедИзделие = purchaseObject.isMedicalProductSpecified && purchaseObject.isMedicalProduct
                ? МедИзделиеEnum.МедИзделие
                : МедИзделиеEnum.НеМедИзделие;

            // The classifier and the source of characteristics depend on Item's runtime type.
            // OKPD2 items take manual characteristics, KTRU references parse the full
            // characteristics, and any other item type sets neither.
            if (purchaseObject.Item != null)
            {
                if (purchaseObject.Item is purchaseObjectsTypePurchaseObjectOKPD2 okpd2)
                {
                    спецификация.КлассификаторКода = Domain.КлассификаторКода.ОКПД2;
                    спецификация.МинимальныеТребования = okpd2.addCharacteristics;
                    спецификация.Характеристики = GetEpManualCharacteristicsЗакупки(okpd2.characteristics);
                }
                else if (purchaseObject.Item is KTRURef)
                {
                    спецификация.КлассификаторКода = Domain.КлассификаторКода.КТРУ;
                    ParseAllCharacteristicsИзвещенияEp(спецификация, purchaseObject);
                }
            }

            спецификация.ТоварныйЗнак_ТоварныйЗнак = purchaseObject.trademarkInfo?.trademark;
            // Equivalent delivery counts as allowed only when the flag is both specified and true.
            спецификация.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента = purchaseObject.trademarkInfo?.isEquivalentDeliveryAllowedSpecified == true && purchaseObject.trademarkInfo.isEquivalentDeliveryAllowed;
            спецификация.ТоварныйЗнак_ЗнакиОбслуживания = purchaseObject.serviceMarks;
            спецификация.Описание = WebUtility.HtmlDecode(purchaseObject.name);
            if (purchaseObject.sidSpecified)
                спецификация.SID = purchaseObject.sid;
            спецификация.ExternalSid = purchaseObject.externalSid;
            // An unspecified or unrecognised product type defaults to Товар.
            спецификация.ТипОбъектаЗакупки = ParsePurchaseObjectType(productType, productTypeSpecified).GetValueOrDefault(ТипОбъектаЗакупки.Товар);

            ReadRestrictions(спецификация, purchaseObject.restrictionsInfo);
            ReadIsSoftware(спецификация, purchaseObject);
            return спецификация;
        }

        private void MergeEZT2020DrugPurchaseObjects(Закупка mergeIn, notificationEZT2020TypeNotificationInfoDrugPurchaseObjectsInfo drugPurchaseObjectsInfo, notificationEZT2020TypeNotificationInfo notificationInfo)
        {
            if (drugPurchaseObjectsInfo == null)
                return;

            // This mirrors the ordinary path: an empty or missing list records an error and leaves
            // the specifications unchanged.
            if ((drugPurchaseObjectsInfo.drugPurchaseObjectInfo?.Length ?? 0) == 0)
            {
                validationResult.AddError("В извещении ЭЗТ не задано ни одной спецификации");
                return;
            }

            // CreateСпецификацияFromEZT2020 can return null for an item, and such null results are
            // passed to SetСпецификации as part of the sequence.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                drugPurchaseObjectsInfo.drugPurchaseObjectInfo.Select(x => CreateСпецификацияFromEZT2020(x, notificationInfo, mergeIn.Заказчик.РеестровыйНомерВСПЗ, mergeIn.Заказчик)));
        }

        /// <summary>
        /// Returns null when the item is null, or when a joint purchase has no quantity for this
        /// customer and the quantity is not marked undefined.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификацияFromEZT2020(purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfo drugPurchaseObjectInfo, notificationEZT2020TypeNotificationInfo notificationInfo, string реестровыйНомерВспзЗаказчика, Domain.Заказчик Заказчик)
        {
            if (drugPurchaseObjectInfo == null)
                return null;

            var этоСовместнаяЗакупка = notificationInfo.customerRequirementsInfo != null && notificationInfo.customerRequirementsInfo.Length > 1;
            // The undefined-quantity marker is recognised only as the first element of Items.
            var количествоНеОпределено = drugPurchaseObjectInfo.Items?.FirstOrDefault() as purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoQuantityUndefined;
            var естьНеопределенноеКоличество = количествоНеОпределено != null;
            var количество = GetPurchaseQuantityDrug(drugPurchaseObjectInfo, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка);
            if (этоСовместнаяЗакупка && !естьНеопределенноеКоличество && !количество.HasValue)
                return null;

            // Items and ItemsElementName are parallel arrays, so the price element is found by its
            // position in the name array. If there is no price entry, an empty string goes to
            // TryParseAmount. When the quantity is undefined, the price comes from the marker
            // element instead.
            var индексЦены = Array.IndexOf(drugPurchaseObjectInfo.ItemsElementName, ItemsChoiceType29.price);
            var ценаСтрокой = индексЦены > -1 ? drugPurchaseObjectInfo.Items[индексЦены] as string : string.Empty;
            var цена = TryParseAmount(естьНеопределенноеКоличество ? количествоНеОпределено.price : ценаСтрокой);

            var индексСуммы = Array.IndexOf(drugPurchaseObjectInfo.ItemsElementName, ItemsChoiceType29.sum);
            var сумма = TryParseAmount(индексСуммы > -1 ? drugPurchaseObjectInfo.Items[индексСуммы] as string : string.Empty);

            var спецификация = new СпецификацияЗакупки();
            спецификация.ЦенаЗаЕдиницу = цена;
            спецификация.Количество = количество;
            // The stored sum, quantity and price are combined by the helper according to whether
            // the purchase is joint.
            спецификация.Сумма = ПосчитатьСуммуСпецификацииЗакупки(сумма, количество, цена, этоСовместнаяЗакупка);
            спецификация.ЛекарственныйПрепаратContainer = LoadЛекарственныйПрепарат(спецификация, drugPurchaseObjectInfo);
            спецификация.Описание = WebUtility.HtmlDecode(drugPurchaseObjectInfo.name);
            if (drugPurchaseObjectInfo.sidSpecified)
                спецификация.SID = drugPurchaseObjectInfo.sid;
            спецификация.ExternalSid = drugPurchaseObjectInfo.externalSid;

            ReadRestrictions(спецификация, drugPurchaseObjectInfo.restrictionsInfo);
            return спецификация;
        }

        /// <summary>
        /// In a joint purchase, the quantity comes from the customers' quantity list, matched by
        /// registry number; an unmatched customer gets null. In a single-customer purchase, it
        /// comes from the reference drug info. Any other shape of item yields null.
        /// </summary>
        private decimal? GetPurchaseQuantityDrug(purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfo drugPurchaseObject, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка)
        {
            if (этоСовместнаяЗакупка)
            {
                // The customers' quantity info is recognised only as the first element of Items,
                // the same position the undefined-quantity marker uses.
                if (drugPurchaseObject?.Items?.FirstOrDefault() is purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo customersInfo)
                {
                    var customerInfo = customersInfo.drugQuantityCustomerInfo.FirstOrDefault(x => x.customer.regNum == реестровыйНомерВспзЗаказчика);
                    if (customerInfo != null)
                        return customerInfo.quantity;
                }
            }
            else
            {
                if (drugPurchaseObject?.objectInfoUsingReferenceInfo?.drugsInfo?.Item is purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo drugInfo)
                    return drugInfo.drugQuantity;
            }

            return null;
        }
    }
}
