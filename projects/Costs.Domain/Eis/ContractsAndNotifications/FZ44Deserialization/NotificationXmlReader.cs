/*
 * Merges parsed 44-FZ notification XML objects into a domain Закупка, filling its
 * ИнформацияОбИнтеграцииСООС and its ПланированиеЗакупки: dates, prices, payment plans,
 * restrictions, specifications and attachments. For I111 notifications, MergeI111 fixes the order
 * of steps. The header merge creates the plan, and later steps such as Merge111Lot and
 * MergeRestrictions111 then read ExplicitSpecifiedПланированиеЗакупки without creating it.
 * Purchase objects of the 2020 schema become СпецификацияЗакупки positions one by one, and joint
 * purchases handle quantity and sum differently. Smaller helpers map schema enums to domain enums
 * and read guarantee and bank or treasury support data, while the cancel merges only mark the
 * purchase as cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.НпаПоСтатье14;
using Costs.Eis.Scheme;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Helpers;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Domain.Характеристики;
using Costs.Domain.ПланыОплат;
using Mirivex.Domain.Standard_1_2;
using normalizedOKPDType = Costs.Eis.Scheme.Fz44.normalizedOKPDType;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Supplies the list of СпособЗакупки through a delegate call rather than holding a fixed
        /// list in the reader.
        /// </summary>
        private readonly Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider;
        private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

        /// <summary>
        /// Entry point for an I111 notification. A null notification leaves mergeIn untouched, and
        /// importDocumentWrapper is not read here.
        /// </summary>
        private void MergeI111(
            Закупка mergeIn,
            zfcs_notificationI111Type notificationType,
            ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
                return;

            // Must come first, because it creates ИнформацияОбИнтеграцииСООС and
            // ExplicitSpecifiedПланированиеЗакупки when they are missing, and the lot merge writes
            // to both without creating them.
            MergeNotification111Type(mergeIn, notificationType);
            Merge111ProcedureInfo(mergeIn, notificationType.procedureInfo);
            Merge111LotArray(mergeIn, notificationType.lots);
            // The general attachments and the article 15 attachments go through the same merge
            // routine, one after the other.
            MergeAttachments(mergeIn, notificationType.attachments);
            MergeAttachments(mergeIn, notificationType.article15Attachments);
            MergeModification(mergeIn, notificationType.modification);
        }

        private void MergeModification(Закупка mergeIn, zfcs_notificationModification111Type modification)
        {
        }

        /// <summary>
        /// Merges the lot of a single-lot notification into the plan and records its purchaseCode
        /// as the ИКЗ.
        /// </summary>
        private void Merge111LotArray(Закупка mergeIn, zfcs_lotI111Type[] lots)
        {
            // A null or empty lot array changes nothing.
            if (lots == null || !lots.Any())
                return;

            // With two or more lots, nothing is merged and the ИКЗ is not set.
            if (lots.Length == 1)
            {
                Merge111Lot(mergeIn, lots.First());
                // The ИКЗ is written after the lot merge and relies on ИнформацияОбИнтеграцииСООС
                // already existing.
                mergeIn.ИнформацияОбИнтеграцииСООС.ИКЗ = lots.First().purchaseCode;
            }
        }

        /// <summary>
        /// Copies one lot into the existing plan: payment plans, max price, price formula flag,
        /// preferences, requirements, restrictions, the public discussion flag, specifications and
        /// extra info.
        /// </summary>
        private void Merge111Lot(Закупка mergeIn, zfcs_lotI111Type lot)
        {
            // Read without an Ensure call, so the plan must already exist, as
            // MergeNotification111Type guarantees inside MergeI111.
            var planirovanieZakupki = mergeIn.ExplicitSpecifiedПланированиеЗакупки;
            CheckCurrency(lot.currency, true);
            MergeПланыОплатИзContractExecutionPaymentPlan(mergeIn, lot.contractExecutionPaymentPlan);
            // An absent or unparseable maxPrice leaves the previous ЦенаКонтрактаЭТПИзвещения in
            // place.
            var maxPrice = TryParseAmount(lot.maxPrice);
            if (maxPrice != null)
                planirovanieZakupki.ЦенаКонтрактаЭТПИзвещения = maxPrice.Value;
            // The formula flag is only overwritten when the XML marks it as specified.
            if (lot.isContractPriceFormulaSpecified)
                planirovanieZakupki.УказатьФормулуЦены = lot.isContractPriceFormula;
            MergePreferenses(mergeIn, lot.preferenses);
            MergeRequirements(mergeIn, lot.requirements);
            MergeRestrictions111(mergeIn, lot.restrictions);
            // Unlike the formula flag, this value is always overwritten. An unspecified
            // mustPublicDiscussion sets it to false.
            planirovanieZakupki.ОбщественноеОбсуждениеОбязательно = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
            Merge111PurchaseObjects(mergeIn, lot.purchaseObjects, lot);
            // Whitespace-only addInfo is ignored; any other text is stored trimmed.
            if (!string.IsNullOrWhiteSpace(lot.addInfo))
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = lot.addInfo.Trim();
        }

        /// <summary>
        /// Rebuilds the plan's payment plans from the lot's contract execution payment plan. A null
        /// plan leaves the existing rows untouched.
        /// </summary>
        private void MergeПланыОплатИзContractExecutionPaymentPlan(Закупка mergeIn, zfcs_lotI111TypeContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {
            if (contractExecutionPaymentPlan == null) return;

            var explicitSpecifiedПланированиеЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
            if (explicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты == null)
                explicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();
            // Once a payment plan is present, earlier rows are always dropped, even if none of the
            // branches below adds new ones.
            explicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Clear();

            var year = contractExecutionPaymentPlan.financingSourcesInfo?.currentYear;
            // A non-empty financingSource becomes an ИсточникФинансирования with
            // ВидБюджета.ФедеральныйБюджет; otherwise the rows get a null source.
            var source = !string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource)
                ? new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource) { ВидБюджета = ВидБюджета.ФедеральныйБюджет }
                : null;

            // A null anywhere in the chain makes the comparison false, so ВНацПроект is true only
            // when at least one targetArticleInfo is present.
            explicitSpecifiedПланированиеЗакупки.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0;

            // Priority is as follows. Non-empty budgetFinancings win. Failing that, non-empty KVR
            // rows or any targetArticlesInfo lead to the KVR merge, whose year falls back to the
            // current calendar year when currentYear is missing. Failing both, a known currentYear
            // alone yields rows without KBK; a non-null year also means financingSourcesInfo
            // exists for the financeInfo read. With none of these, the list stays empty.
            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null &&
                contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
                MergeBudgetFinancingsToПланОплаты(explicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, source);
            else
                if ((contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null &&
                     contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any()) ||
                    contractExecutionPaymentPlan?.targetArticlesInfo != null)
                MergeKvrsInfoToПланыОплаты(explicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.KVRsInfo, source, contractExecutionPaymentPlan?.targetArticlesInfo, year ?? DateTime.Now.Year);
            else
                if (year != null)
                    MergeБезКбкПланОплаты(explicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты, year.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, source);
        }

        /// <summary>
        /// Replaces the plan's specifications with one position per I111 purchase object.
        /// </summary>
        private void Merge111PurchaseObjects(
            Закупка mergeIn,
            zfcs_lotI111TypePurchaseObject[] purchaseObjects,
            zfcs_lotI111Type lot)
        {
            // With no purchase objects, only a warning is issued and the existing specifications
            // are kept.
            if (purchaseObjects == null || !purchaseObjects.Any())
            {
                Warn("В извещении не задано ни одной спецификации");
                return;
            }

            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                purchaseObjects.Select(x => CreateСпецификация111From(x, lot, mergeIn.Заказчик.РеестровыйНомерВСПЗ)));
        }

        /// <summary>
        /// Each as cast yields null when Item is the other kind, so GetОКПД and GetКТРУ receive
        /// null for the code that does not apply. The registry number parameter is not read here.
        /// </summary>
        private СпецификацияЗакупки CreateСпецификация111From(
            zfcs_lotI111TypePurchaseObject purchaseObject,
            zfcs_lotI111Type lot,
            string реестровыйНомерВСПЗ)
        {
            var спецификацияЗакупки = new СпецификацияЗакупки
                {
                    ОКПД = GetОКПД(purchaseObject.Item as zfcs_lotI111TypePurchaseObjectOKPD2),
                    КТРУ = GetКТРУ(purchaseObject.Item as zfcs_lotI111TypePurchaseObjectKTRU),
                };

            // Only KTRU positions get characteristics parsed. When Item is neither kind,
            // КлассификаторКода keeps its default.
            if (purchaseObject.Item is zfcs_lotI111TypePurchaseObjectOKPD2)
                спецификацияЗакупки.КлассификаторКода = КлассификаторКода.ОКПД;
            else
            {
                var parsingObject = purchaseObject.Item as zfcs_lotI111TypePurchaseObjectKTRU;
                if (parsingObject != null)
                {
                    спецификацияЗакупки.КлассификаторКода = Domain.КлассификаторКода.КТРУ;

                    ParseAllCharacteristicsZfcs(спецификацияЗакупки, parsingObject.characteristics?.characteristicsUsingReferenceInfo,
                        parsingObject.characteristics?.characteristicsUsingTextForm, parsingObject.characteristics?.addCharacteristicInfoReason);
                }
            }
            // The name is HTML-decoded, so an entity such as &quot; becomes a plain quote in
            // Описание.
            спецификацияЗакупки.Описание = WebUtility.HtmlDecode(purchaseObject.name);
            return спецификацияЗакупки;
        }

        /// <summary>
        /// Sets НпаПоСтатье14 from the restrictions, then merges each restriction into the plan's
        /// preferences and requirements.
        /// </summary>
        private void MergeRestrictions111(Закупка mergeIn, zfcs_restrictionType[] restrictions)
        {
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.НпаПоСтатье14 = LoadНпаПоСтатье14Zfcs(restrictions);

            // When ПреференцииИТребования is null, it is not created here; the check inside the
            // loop then skips every restriction.
            var prefsAndRequirs = mergeIn.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования;

            // Null restrictions are treated as an empty array, so the loop does not run.
            foreach (var restriction in (restrictions ?? new zfcs_restrictionType[0]))
            {
                if (prefsAndRequirs == null)
                    continue;

                MergeRestriction(prefsAndRequirs, restriction);
            }
        }

        /// <summary>
        /// Only the application deadline is read. It is converted by
        /// SystemLocalToTZLocalByOffsetFromMsk with tzMsk before being stored as the local
        /// deadline.
        /// </summary>
        private void Merge111ProcedureInfo(Закупка mergeIn, zfcs_notificationI111TypeProcedureInfo procedureInfo)
        {
            if (procedureInfo == null)
                return;

            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки()
                .EnsureИнформацияОПроцедуреЗакупки().ДатаВремяОкончанияПодачиЗаявокLocal = procedureInfo.collectingEndDate.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
        }

        /// <summary>
        /// Writes header data: the registry number, the placing way, the publish date, the name,
        /// the GOZ flag and the XML id.
        /// </summary>
        private void MergeNotification111Type(
            Закупка mergeIn,
            zfcs_purchaseNotification111Type notificationType)
        {
            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;
            MergeplacingWay(mergeIn, notificationType.placingWay);
            // A new plan starts with the publish date and no specifications. An existing plan only
            // gets its date replaced, so data merged earlier survives. The .Date call drops the
            // time of day.
            if (mergeIn.ExplicitSpecifiedПланированиеЗакупки == null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки = new ПланированиеЗакупки(notificationType.docPublishDate.Date, Array.Empty<СпецификацияЗакупки>());
            else
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = notificationType.docPublishDate.Date;

            mergeIn.ExplicitSpecifiedПланированиеЗакупки.Название = notificationType.purchaseObjectInfo;
            // GOZ is true only when isGOZ is both specified and true.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ = notificationType.isGOZSpecified && notificationType.isGOZ;
            // An unspecified id stores null rather than the default zero of the id field.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.EisXmlId = notificationType.idSpecified ? notificationType.id : default(long?);
        }

        /// <summary>
        /// A cancel notice only sets the cancelled flag; neither the notice content nor the wrapper
        /// is read.
        /// </summary>
        private void MergeCancel(
            Закупка mergeIn,
            zfcs_notificationCancelType notificationType,
            ImportDocumentWrapper importDocumentWrapper)
        {
            mergeIn.ЗакупкаОтменена = true;
        }

        /// <summary>
        /// Same as MergeCancel, for the other cancel schema type.
        /// </summary>
        private void MergeCancel1(
            Закупка mergeIn,
            notificationCancelType1 notificationType,
            ImportDocumentWrapper importDocumentWrapper)
        {
            mergeIn.ЗакупкаОтменена = true;
        }

        /// <summary>
        /// Copies the three warranty texts trimmed. A null text stays null through ?., but
        /// warrantyInfo itself must not be null.
        /// </summary>
        private Domain.Закупки.ГарантияКачества GetГарантияКачества(
            IcustomerRequirement2020TypeWarrantyInfo warrantyInfo)
        {
            return new Domain.Закупки.ГарантияКачества()
            {
                Обслуживание = warrantyInfo.warrantyServiceRequirement?.Trim(),
                ГарантияПроизводителя = warrantyInfo.manufacturersWarrantyRequirement?.Trim(),
                Условия = warrantyInfo.warrantyTerm?.Trim()
            };
        }

        private Domain.Закупки.БанкКазначСопровождениеКонтракта GetБанкКазначСопровождениеКонтракта(bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfo)
        {
            var bankSupportContract = new Domain.Закупки.БанкКазначСопровождениеКонтракта();
            // The bank support flag keeps its default unless the XML marks it as specified.
            if (bankSupportContractRequiredInfo.bankSupportContractRequiredSpecified)
            {
                bankSupportContract.БанковскоеСопровождение = bankSupportContractRequiredInfo.bankSupportContractRequired;
            }

            // Treasury data is read only when the block is present.
            if (bankSupportContractRequiredInfo.treasurySupportContractInfo != null)
            {
                bankSupportContract.КазначейскоеСопровождение = bankSupportContractRequiredInfo.treasurySupportContractInfo.treasurySupportContractRequired;
                // ACCOMPANY maps to ALL and RESERVE maps to ADV. Any other value throws
                // ArgumentException.
                bankSupportContract.ТипКазначейскогоСопровождения = bankSupportContractRequiredInfo.treasurySupportContractInfo.treasurySupportContractType switch
                {
                    treasurySupportContractEnum.ACCOMPANY => ТипКазначейскогоСопровождения.ALL,
                    treasurySupportContractEnum.RESERVE => ТипКазначейскогоСопровождения.ADV,
                    _ => throw new ArgumentException("Неизвестный тип казначейского сопровождения"),
                };
            }

            return bankSupportContract;
        }

        /// <summary>
        /// Returns whether the role is in ролиДляСовместныхТорговEp, together with the domain role.
        /// Organizers map to Организатор, customers to Государственный, operators to
        /// Уполномоченный, and suppliers or their representatives to Поставщик. Any other role also
        /// falls back to Государственный; for example, SENIOR_OPERATOR gives Уполномоченный.
        /// </summary>
        public static (bool, РольОрганизации) ParseRespRoleEp(responsibleRoleEPType epRole)
        {
            var roleOrg = epRole == responsibleRoleEPType.ORGANIZER || epRole == responsibleRoleEPType.SPECIALIZED_ORGANIZER ? Domain.РольОрганизации.Организатор
                : (epRole == responsibleRoleEPType.JUNIOR_CUSTOMER || epRole == responsibleRoleEPType.SENIOR_CUSTOMER ? Domain.РольОрганизации.Государственный : (epRole == responsibleRoleEPType.OPERATOR || epRole == responsibleRoleEPType.SENIOR_OPERATOR ? Domain.РольОрганизации.Уполномоченный : (epRole == responsibleRoleEPType.SUPPLIER || epRole == responsibleRoleEPType.SUPPLIER_REPRESENTITVE) ? Domain.РольОрганизации.Поставщик : Domain.РольОрганизации.Государственный));
            return (ролиДляСовместныхТорговEp.Contains(epRole), roleOrg);
        }

        private void MergePurchaseObjects2020Type(Domain.Закупки.Закупка закупка, purchaseObjects2020Type purchaseObjects2020, bool quantityUndefined, string реестровыйНомерВспзЗаказчика,
            bool этоСовместнаяЗакупка)
        {
            // A null block and an empty array both add a validation error and leave the plan's
            // specifications unchanged.
            if (purchaseObjects2020?.purchaseObject == null || purchaseObjects2020.purchaseObject.IsEmpty())
            {
                validationResult.AddError("В извещении не найдено ни одной позиции спецификации");
                return;
            }
            var план = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            // ToList runs the conversion at once. For joint purchases, the list can hold null
            // entries where the converter found no quantity.
            var specification = purchaseObjects2020.purchaseObject.Select(
                x => PurchaseObjects2020TypePurchaseObjectToПозицияСпецификацииЗакупки(
                    x, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка, quantityUndefined)).ToList();
            план.SetСпецификации(specification);
            // totalSum is stored only when it parses.
            var totalSum = TryParseAmount(purchaseObjects2020.totalSum);
            if (totalSum != null)
                план.XmlNotDrugTotalSum = totalSum.Value;
        }

        /// <summary>
        /// Converts one 2020-schema purchase object into a position, or returns null for a joint
        /// purchase whose quantity lookup fails.
        /// </summary>
        private Domain.Закупки.СпецификацияЗакупки PurchaseObjects2020TypePurchaseObjectToПозицияСпецификацииЗакупки(
            purchaseObjects2020TypePurchaseObject purchaseObject, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка, bool quantityUndefined)
        {
            // When quantityUndefined is set, the quantity lookup is skipped entirely.
            var количество = quantityUndefined ? (decimal?)null : GetPurchaseQuantity(purchaseObject, реестровыйНомерВспзЗаказчика);
            // This case applies only to joint purchases with defined quantities, when
            // GetPurchaseQuantity finds nothing for the given registry number.
            if (этоСовместнаяЗакупка && !quantityUndefined && количество == null)
                return null;
            var позицияСпецификацииЗакупки = new Domain.Закупки.СпецификацияЗакупки();
            // SID is copied only when specified, while ExternalSid is copied as is, including
            // null.
            if (purchaseObject.sidSpecified)
                позицияСпецификацииЗакупки.SID = purchaseObject.sid;
            позицияСпецификацииЗакупки.ExternalSid = purchaseObject.externalSid;

            // ОКПД is filled only when Item is an OKPD2Ref; otherwise GetОКПД receives null.
            позицияСпецификацииЗакупки.ОКПД = GetОКПД(purchaseObject.Item as OKPD2Ref);

            if (purchaseObject.Item is purchaseObjects2020TypePurchaseObjectKTRU kTRU)
            {
                позицияСпецификацииЗакупки.КТРУ = kTRU.code;
                // A KTRU position also records its OKPD2 code as УточнениеОКПД2.
                позицияСпецификацииЗакупки.УточнениеОКПД2 = kTRU?.OKPD2?.OKPDCode;
            }
            // МедИзделие is set only when isMedicalProduct is both specified and true.
            позицияСпецификацииЗакупки.МедИзделие = purchaseObject.isMedicalProductSpecified && purchaseObject.isMedicalProduct ? Domain.Контракты.МедИзделиеEnum.МедИзделие : Domain.Контракты.МедИзделиеEnum.НеМедИзделие;

            if (purchaseObject.Item != null)
            {
                // OKPD2 positions take addCharacteristics as minimal requirements plus text-form
                // characteristics. KTRU positions take reference and text characteristics
                // together.
                if (purchaseObject.Item is purchaseObjects2020TypePurchaseObjectOKPD2 objectOKPD2)
                {
                    позицияСпецификацииЗакупки.КлассификаторКода = Domain.КлассификаторКода.ОКПД;
                    позицияСпецификацииЗакупки.МинимальныеТребования = objectOKPD2?.addCharacteristics;
                    позицияСпецификацииЗакупки.Характеристики = GetEpManualCharacteristicsЗакупки(objectOKPD2.characteristics);
                }
                else if (purchaseObject.Item is purchaseObjects2020TypePurchaseObjectKTRU objectKTRU)
                {
                    позицияСпецификацииЗакупки.КлассификаторКода = Domain.КлассификаторКода.КТРУ;
                    ReadPurchaseObjects2020TypePurchaseObjectKTRUCharacteristics(позицияСпецификацииЗакупки, objectKTRU.characteristics);
                }
            }
            позицияСпецификацииЗакупки.ТоварныйЗнак_ТоварныйЗнак = purchaseObject.trademarkInfo?.trademark;
            // Equivalent delivery counts as allowed only when the flag is both specified and true.
            позицияСпецификацииЗакупки.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента = purchaseObject.trademarkInfo?.isEquivalentDeliveryAllowedSpecified == true ? purchaseObject.trademarkInfo.isEquivalentDeliveryAllowed : false;
            позицияСпецификацииЗакупки.ТоварныйЗнак_ЗнакиОбслуживания = purchaseObject.serviceMarks;
            позицияСпецификацииЗакупки.Описание = purchaseObject.name;
            позицияСпецификацииЗакупки.ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkeiNewType(purchaseObject.OKEI);
            позицияСпецификацииЗакупки.ЦенаЗаЕдиницу = TryParseAmount(purchaseObject.price);
            // Joint purchases get no Сумма here; for others, an absent or unparseable sum becomes
            // 0.
            if (!этоСовместнаяЗакупка)
                позицияСпецификацииЗакупки.Сумма = TryParseAmount(purchaseObject.sum) ?? 0;
            // An unspecified type defaults to Товар, while a specified but unmapped type gives
            // НеВыбрано.
            позицияСпецификацииЗакупки.ТипОбъектаЗакупки = ParsePurchaseObjectType(purchaseObject.type, purchaseObject.typeSpecified) ?? Domain.Контракты.ТипОбъектаЗакупки.Товар;
            // A null quantity leaves Количество at its default.
            if (количество != null)
                позицияСпецификацииЗакупки.Количество = количество.Value;
            ReadRestrictions(позицияСпецификацииЗакупки, purchaseObject.restrictionsInfo);
            ReadIsSoftware(позицияСпецификацииЗакупки, purchaseObject);

            return позицияСпецификацииЗакупки;
        }

        /// <summary>
        /// Returns null when the type is not specified, so callers can choose their own default.
        /// </summary>
        protected static Domain.Контракты.ТипОбъектаЗакупки? ParsePurchaseObjectType(productTypeEnumType productType, bool specified)
        {
            if (!specified)
                return null;
            return productType switch
            {
                productTypeEnumType.Выполнениеработ => Domain.Контракты.ТипОбъектаЗакупки.Работа,
                productTypeEnumType.Оказаниеуслуг => Domain.Контракты.ТипОбъектаЗакупки.Услуга,
                productTypeEnumType.Поставкатоваров => Domain.Контракты.ТипОбъектаЗакупки.Товар,
                _ => Domain.Контракты.ТипОбъектаЗакупки.НеВыбрано
            };
        }

        private void ReadPurchaseObjects2020TypePurchaseObjectKTRUCharacteristics(Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки, purchaseObjects2020TypePurchaseObjectKTRUCharacteristics characteristics)
        {
            // Null characteristics leave the position's Характеристики untouched.
            if (characteristics == null)
                return;
            var refCharacteristics = GetEpRefCharacteristics(characteristics.characteristicsUsingReferenceInfo).ToList();
            var textCharacteristics = GetEpManualCharacteristicsЗакупки(characteristics.characteristicsUsingTextForm);
            спецификацияЗакупки.ОбоснованиеТекстовыхХарактеристик = characteristics.addCharacteristicInfoReason;
            // Reference-based characteristics come first, followed by text-form ones.
            спецификацияЗакупки.Характеристики = refCharacteristics.Concat(textCharacteristics).ToList();
        }

        /// <summary>
        /// Returns null when maxPriceInfo yields no parseable price.
        /// </summary>
        private decimal? MaxPriceInfoTypeToDecimal(maxPriceInfoType maxPriceInfo)
        {
            if (!TryParseDecimal(maxPriceInfo?.maxPrice, out var maxPrice))
                return null;
            return maxPrice;
        }

        /// <summary>
        /// Fills the plan's contract guarantee from the XML, creating the plan and the guarantee
        /// when missing. A null guarantee changes nothing.
        /// </summary>
        private void MergeContractGuaranteePaymentInfoType(Закупка закупка, contractGuaranteePaymentInfoType contractGuarantee)
        {
            if (contractGuarantee == null)
                return;
            var план = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            var обеспечениеДоговора = план.EnsureОбеспечениеКонтракта();
            FillPaymentInfo(обеспечениеДоговора, contractGuarantee);
            обеспечениеДоговора.ПлатежныеРеквизиты = PaymentPropertysTypeToПлатежныеРеквизиты(contractGuarantee.account);
            план.КодПоступленияДляГарантииИсполнения = ReadКодПоступленияВГарантииИсполнения(contractGuarantee.account);
        }

        /// <summary>
        /// The account must be non-null. Only a missing receipt code yields null; any other code
        /// goes through MapEisCode.
        /// </summary>
        private КодПоступленияСредств? ReadКодПоступленияВГарантииИсполнения(paymentPropertysType account)
        {
            var кодПоступления = account.receiptCode?.code;
            if (кодПоступления == null)
                return null;
            return EisCodeExtensions.MapEisCode<КодПоступленияСредств>(кодПоступления);
        }
    }
}
