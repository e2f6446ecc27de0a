/*
 * Copies a parsed notification and its date-change notice into a purchase (Закупка) domain object,
 * and also turns a text-form drug interchange variant into a drug entry. MergeEF is the entry
 * point and hands each part of the notice to a dedicated merge: trading platform, procedure dates,
 * the lot (prices, customer requirements, preferences, specifications), attachments and
 * documentation. Every merge writes into the same purchase, and mostly into its
 * ExplicitSpecifiedПланированиеЗакупки. Missing sections are skipped, so values from earlier
 * imports stay in place. Payment plans are rebuilt from one of several financing layouts: budget
 * lines per KBK, KVR lines optionally split by a target article, or plain yearly totals.
 */
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ПГ;
using Costs.Domain.Utilities;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using System;
using System.Linq;
using Mirivex.Domain.Standard.Периоды;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.XMLImport;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds a drug entry from one text-form interchange variant. When the variant is flagged
        /// as the base unit, it also fills the specification passed by ref with description, OKPD
        /// code and unit. The out flag reports whether that specification was written.
        /// </summary>
        private ЛекарственныйПрепарат4Закупка ParseTextFormInterchange(drugInterchangeTextFormInfoTypeDrugInfo interchange, ref СпецификацияЗакупки спецификацияЗакупки, out bool основнойВариантПоставки)
        {
            var drugInfo = interchange?.drugInfoUsingTextForm;

            // An out parameter must be assigned on every path, so it is set first. It becomes true
            // only inside the base-unit branch below.
            основнойВариантПоставки = false;
            // The unit name prefers the helper's lookup by numeric code. When the lookup gives
            // null or empty, it falls back to the name written in the document.
            var intKod = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI?.code);
            var единицаИзмеренияЛекарства = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(intKod);
            var наименованиеЕдиницыИзмерения = string.IsNullOrEmpty(единицаИзмеренияЛекарства) ? drugInfo.manualUserOKEI?.name : единицаИзмеренияЛекарства;
            var наименованиеМНН = drugInfo.MNNInfo?.MNNName;
            var дозировка = drugInfo.dosageInfo?.dosageGRLSValue;

            // Both flags are needed. With basicUnitSpecified false the serializer found no
            // basicUnit element, so a true basicUnit on its own is ignored.
            if (drugInfo.basicUnitSpecified && drugInfo.basicUnit)
            {
                основнойВариантПоставки = true;
                спецификацияЗакупки.Описание = наименованиеМНН;
                // When the OKPD2 block or its code is absent, the fixed fallback string is stored
                // instead of null.
                спецификацияЗакупки.ОКПД = drugInfo.OKPD2?.OKPDCode ?? "21";
                // Without a numeric unit code the unit is inferred from the dosage text. Otherwise
                // it is built from the code and the resolved name.
                спецификацияЗакупки.ЕдиницаИзмерения = intKod == null
                    ? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(дозировка)
                    : new Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения(intKod, наименованиеЕдиницыИзмерения);
            }


            var новыйЛекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка
            {
                НаименованиеМНН = наименованиеМНН //MNN
            };

            // The helper writes the parsed dosage into the drug object, so the object must exist
            // before this call.
            _единицаИзмеренияЛекарстваHelper.TryParseDosage(новыйЛекарственныйПрепарат, дозировка); //Dosage

            // The explicit cast assumes the choice element holds a string. Casting an object of
            // another type throws InvalidCastException.
            новыйЛекарственныйПрепарат.ЛекарственнаяФорма = (string)drugInfo.medicamentalFormInfo?.Item; //MedicamentalForm
            // Missing packaging blocks give zero quantities rather than null.
            новыйЛекарственныйПрепарат.КолвоУпаковкиПервичное = drugInfo.packagingInfo?.packaging1Quantity ?? 0.0M; //Packaging1Quantity
            новыйЛекарственныйПрепарат.КолвоУпаковкиВторичное = drugInfo.packagingInfo?.packaging2Quantity ?? 0; //Packaging2Quantity
            новыйЛекарственныйПрепарат.ТорговоеНаименование = drugInfo.tradeInfo?.tradeName; //TradeNames

            return новыйЛекарственныйПрепарат;
        }

        /// <summary>
        /// A null notice leaves the purchase untouched. MergeEFProcedureInfo runs before MergeEFLot
        /// because it ensures the planning object, and MergeEFLot reads that object directly
        /// without ensuring it. Attachments come from two separate collections of the notice and
        /// are merged into the same purchase one after the other.
        /// </summary>
        private void MergeEF(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
            {
                return;
            }

            MergeNotificationType(mergeIn, notificationType);
            Merge_ETP(mergeIn, notificationType.ETP);
            MergeEFProcedureInfo(mergeIn, notificationType.procedureInfo);
            MergeEFLot(mergeIn, notificationType.lot);
            MergeAttachments(mergeIn, notificationType.attachments);
            MergeAttachments(mergeIn, notificationType.notificationAttachments);
            MergePurchaseDocumentation(mergeIn, notificationType.documentation);
        }
        private void MergePurchaseDocumentation(Domain.Закупки.Закупка mergeIn, zfcs_documentationEAType documentation)
        {
            if (documentation == null)
            {
                return;
            }

            // This merge never creates the planning object. Documentation flags are stored only
            // when an earlier merge has already created it.
            if (mergeIn.ExplicitSpecifiedПланированиеЗакупки == null)
            {
                return;
            }

            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДляНормальногоЖизнеобеспечения = documentation.purchaseObjectsCh9St37;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ВозможностьИзменитьКоличество = documentation.modifiable;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ВозможностьОдностороннегоОтказа = documentation.onesideRejectionCh9St95;

            var clarificationInfo = documentation.clarificationInfo;
            if (clarificationInfo != null)
            {
                // An existing clarification block is reused, so fields this merge does not set are
                // kept. Assigning it back is what attaches a newly created one to the procedure
                // info.
                var приведениеРазъясненийДокументации = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки().ПредоставлениеРазъясненийДокументации ?? new ПредоставлениеРазъясненийДокументации();
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки.ПредоставлениеРазъясненийДокументации = приведениеРазъясненийДокументации;
                // Both clarification dates are stored as UTC after treating the document values as
                // local time.
                приведениеРазъясненийДокументации.ДатаНачалаUtc = clarificationInfo.startDate.AsLocalToUtc();
                приведениеРазъясненийДокументации.ДатаОкончанияUtc = clarificationInfo.endDate.AsLocalToUtc();
                приведениеРазъясненийДокументации.ТекстРазъяснений = clarificationInfo.deliveryProcedure;
            }
        }

        private void MergeEFDateChange(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFDateChangeType notificationType, ImportDocumentWrapper importDocumentWrapper)
        {
            if (notificationType == null)
            {
                return;
            }

            // The integration record is created on demand, so a date-change notice can be applied
            // to a purchase that has never been imported before.
            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
            {
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }
            mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notificationType.purchaseNumber;
            // Only the date part of the new auction date is kept. The time of day is dropped.
            mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = notificationType.newAuctionDate.Date;
        }

        private void MergeEFРассмотрениеЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_notificationEFTypeProcedureInfoScoring scoring)
        {
            if (scoring == null)
            {
                return;
            }

            (mergeIn.РассмотрениеЗаявок ?? (mergeIn.РассмотрениеЗаявок = new РассмотрениеЗаявок()))
                .ДатаРассмотренияUtc = scoring.date.AsLocalToUtc();
        }

        private void MergeEFПроведениеАукциона(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_notificationEFTypeProcedureInfoBidding bidding)
        {
            if (bidding == null)
            {
                return;
            }

            // The auction block is reused when present, so fields this merge does not touch
            // survive.
            var проведениеАукциона = mergeIn.ПроведениеАукциона ?? (mergeIn.ПроведениеАукциона = new ПроведениеАукциона());
            // The bidding date is shifted from system-local time into the zone given by the tzMsk
            // offset. Only the calendar date is kept, so a shift across midnight changes the
            // stored day.
            проведениеАукциона.ДатаПодачиПредложенийLocal = bidding.date.SystemLocalToTZLocalByOffsetFromMsk(tzMsk).Date;
            проведениеАукциона.ИнформацияОПроведении = bidding.addInfo;
        }

        private void MergeEFProcedureInfo(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFTypeProcedureInfo procedureInfo)
        {
            if (procedureInfo == null)
            {
                return;
            }

            // Ensures the planning object and its procedure info before the three sub-merges, so
            // each of them receives a non-null target.
            var mergeInИнформацияОПроцедуреЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();
            MergeПодачаЗаявок(mergeInИнформацияОПроцедуреЗакупки, procedureInfo.collecting);
            MergeEFРассмотрениеЗаявок(mergeInИнформацияОПроцедуреЗакупки, procedureInfo.scoring);
            MergeEFПроведениеАукциона(mergeInИнформацияОПроцедуреЗакупки, procedureInfo.bidding);
            // This tests the stored auction date, not the incoming bidding block. A date kept from
            // an earlier import is therefore also copied into the conduct date.
            if (mergeInИнформацияОПроцедуреЗакупки.ПроведениеАукциона?.ДатаПодачиПредложенийLocal != null)
            {
                mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = mergeInИнформацияОПроцедуреЗакупки.ПроведениеАукциона.ДатаПодачиПредложенийLocal.Value;
            }
        }

        private void MergeEFLot(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFTypeLot lot)
        {
            if (lot == null)
            {
                return;
            }

            // Captured without Ensure. It relies on the planning object already existing when the
            // lot is merged.
            var mergeInПланированиеЗакупки = mergeIn.ExplicitSpecifiedПланированиеЗакупки;

            CheckCurrency(lot.currency, true);
            MergeEFCustomerRequirements(mergeIn, lot.customerRequirements);
            MergeИсточникФинансирования(mergeIn, lot.financeSource);
            // TryParseAmount gives null for an absent or unparseable price. In that case both
            // price fields keep their previous values.
            var maxPrice = TryParseAmount(lot.maxPrice);
            if (maxPrice != null)
            {
                mergeInПланированиеЗакупки.ЦенаКонтрактаЭТПИзвещения = maxPrice.Value;
            }
            // When the quantity cannot be determined, the same maximum price is also kept as
            // XmlMaxPrice next to the flag.
            if (lot.quantityUndefined)
            {
                mergeInПланированиеЗакупки.НевозможноОпределитьКоличество = true;
                if (maxPrice != null)
                {
                    mergeInПланированиеЗакупки.XmlMaxPrice = maxPrice.Value;
                }
            }
            // The formula flag changes only when the document states it. Otherwise the earlier
            // value stays.
            if (lot.isContractPriceFormulaSpecified)
            {
                mergeInПланированиеЗакупки.УказатьФормулуЦены = lot.isContractPriceFormula;
            }

            MergePreferenses(mergeIn, lot.preferenses);
            MergeRequirements(mergeIn, lot.requirements);
            MergeRestrictionsZfcs(mergeIn, lot.restrictions, lot.restrictInfo);
            // Overwritten on every merge: true only when the element is present and set.
            mergeInПланированиеЗакупки.ОбщественноеОбсуждениеОбязательно = lot.mustPublicDiscussionSpecified && lot.mustPublicDiscussion;
            MergeEFPurchaseObjects(mergeIn, lot.purchaseObjects, lot);

            // Additional info replaces the stored text only when it is not blank, and it is
            // trimmed first.
            if (!string.IsNullOrWhiteSpace(lot.addInfo))
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо = lot.addInfo.Trim();
            }
        }

        private void MergeEFPurchaseObjects(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFTypeLotPurchaseObjects purchaseObjects, zfcs_notificationEFTypeLot lot)
        {
            // A warning is issued and nothing changes only when there are no purchase objects and
            // no drug block. Drug data alone is enough to continue.
            if (purchaseObjects == null || purchaseObjects.purchaseObject == null)
            {
                if (lot.drugPurchaseObjectsInfo == null)
                {
                    Warn($"В извещении не задано ни одной спецификации");
                    return;
                }
            }

            var закупкаРеестровыйНомерВСПЗ = mergeIn.Заказчик.РеестровыйНомерВСПЗ;
            // When the drug block exists it takes priority and the general purchase objects are
            // ignored. Otherwise each purchaseObject becomes one specification built against the
            // customer's registry number.
            if (lot.drugPurchaseObjectsInfo == null)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                purchaseObjects.purchaseObject.Select(x => CreateСпецификацияEF(lot, x, закупкаРеестровыйНомерВСПЗ))
            );
            }
            else
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().SetСпецификации(
                    CreateСпецификацияFromDrugInfo(lot.drugPurchaseObjectsInfo, lot, mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                );
            }


        }

        private void MergeEFCustomerRequirements(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirements)
        {
            // Picks the requirement whose customer registry number matches the purchase's
            // customer, else the first one. An empty array yields null, which the callee treats as
            // nothing to merge.
            var customerRequirement = customerRequirements.FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                                   ?? customerRequirements.FirstOrDefault();
            MergeEFCustomerRequirement(mergeIn, customerRequirement);
        }

        private void MergeEFCustomerRequirement(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFTypeLotCustomerRequirement customerRequirement)
        {
            if (customerRequirement == null)
            {
                return;
            }
            MergeDeliveryPlace(mergeIn, customerRequirement.Item);

            // Set here with zero for a missing price. The assignment at the end of this method
            // replaces it with the TryParseAmount result.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = customerRequirement.maxPrice.ToDecimalNull() ?? 0;
            if (customerRequirement.applicationGuarantee != null)
            {
                // Each guarantee is replaced only when its element is present, so an absent
                // guarantee keeps the earlier value.
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок = GetОбеспечениеЗаявок(mergeIn.Заказчик, customerRequirement.applicationGuarantee, false);
            }
            if (customerRequirement.contractGuarantee != null)
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, true);
            }
            if (customerRequirement.provisionWarranty != null)
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.provisionWarranty, false);
            }
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = customerRequirement.deliveryTerm;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ФормулаЦены = customerRequirement.contractPriceFormula;
            // A contract execution payment plan takes precedence. Only without it are payment
            // plans built from the older budget and non-budget financing fields.
            if (customerRequirement.contractExecutionPaymentPlan != null)
            {
                MergeПланыОплатИзContractExecutionPaymentPlan(mergeIn, customerRequirement.contractExecutionPaymentPlan);
            }
            else
            {
                MergeПланыОплатИзвещения(mergeIn, customerRequirement.budgetFinancings, customerRequirement.nonbudgetFinancings, customerRequirement.BOInfo);
            }

            MergeИнформацияОбОбязательствах(mergeIn, customerRequirement.BOInfo);
            MergeИнформацияОбИнтеграции(mergeIn, customerRequirement.PlanInfo, customerRequirement.purchaseCode);

            // The advance is stored only when given in percent. Its unit is then fixed to percent
            // so that amount and unit stay consistent.
            if (customerRequirement.advancePaymentSum?.sumInPercents!=null)
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal)customerRequirement.advancePaymentSum.sumInPercents;
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
            }
            // This assignment is the one that remains. It is null when the price is absent or
            // cannot be parsed.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = TryParseAmount(customerRequirement.maxPrice);
        }

        private void MergeПланыОплатИзContractExecutionPaymentPlan(Domain.Закупки.Закупка mergeIn, zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {
            var планирование = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
            if (планирование.ExplicitSpecifiedПланыОплаты == null)
            {
                планирование.ExplicitSpecifiedПланыОплаты = new System.Collections.Generic.List<ПланОплатыЗакупки>();
            }
            // All previous payment plans are removed first, so the plan list ends up empty when
            // none of the branches below adds anything.
            планирование.ExplicitSpecifiedПланыОплаты.Clear();

            var текущийГод = contractExecutionPaymentPlan.financingSourcesInfo?.currentYear;
            // A finance source is created only for a non-empty source string, and it is always
            // tagged as the federal budget.
            var иф = string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource) ? null : new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource) { ВидБюджета = ВидБюджета.ФедеральныйБюджет };
            // The national-project flag is true when there is at least one target article entry. A
            // missing block gives false.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0;

            // Branch priority: budget lines by KBK first, then KVR lines or target articles, then
            // yearly totals without a KBK.
            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing?.Any() == true)
            {
                MergeBudgetFinancingsToПланОплаты(планирование.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, иф);
            }
            else if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo?.Any() == true || contractExecutionPaymentPlan?.targetArticlesInfo != null)
            {
                // When the document has no current year, the system clock's year is used as the
                // fallback. If KVRsInfo is missing, the callee returns without adding plans even
                // when target articles are present.
                MergeKvrsInfoToПланыОплаты(планирование.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.KVRsInfo, иф, contractExecutionPaymentPlan?.targetArticlesInfo, текущийГод ?? DateTime.Now.Year);
            }
            else if (текущийГод != null)
            {
                MergeБезКбкПланОплаты(планирование.ExplicitSpecifiedПланыОплаты, текущийГод.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, иф);
            }
        }

        private void MergeБезКбкПланОплаты(System.Collections.Generic.ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты, int currentYear, zfcs_purchasePlanFinanceResourcesType financeInfo, ИсточникФинансирования иф)
        {
            // One fixed KBK string is shared by all four yearly entries.
            var кбк = new КБК("00000000000000000000") { ТипКБК = ТипКБК.После2016 };
            // Years map as currentYear to Y, firstYear to Y+1, secondYear to Y+2 and subsecYears
            // to Y+3, where Y is the document's current year.
            AddYearToПланыОплаты(кбк, financeInfo.currentYear, currentYear, explicitSpecifiedПланыОплаты, иф);
            AddYearToПланыОплаты(кбк, financeInfo.firstYear, currentYear + 1, explicitSpecifiedПланыОплаты, иф);
            AddYearToПланыОплаты(кбк, financeInfo.secondYear, currentYear + 2, explicitSpecifiedПланыОплаты, иф);
            AddYearToПланыОплаты(кбк, financeInfo.subsecYears, currentYear + 3, explicitSpecifiedПланыОплаты, иф);
        }

        private void MergeBudgetFinancingsToПланОплаты(System.Collections.Generic.ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты, zfcs_purchaseBOBudgetFinancingsType budgetFinancings, ИсточникФинансирования иф)
        {
            if (budgetFinancings?.budgetFinancing == null)
            {
                return;
            }

            // Each offset is added to this base year. With base Y, the shift 2 produces plan year
            // Y+2.
            var currentYear = budgetFinancings.currentYear;

            void AddYear(КБК кбк, string summ, int yearShift)
            {
                AddYearToПланыОплаты(кбк, summ, yearShift + currentYear, explicitSpecifiedПланыОплаты, иф);
            }


            foreach (var budgetFinancing in budgetFinancings.budgetFinancing)
            {
                // Every budget line gets its own KBK from its code and contributes up to four
                // yearly entries.
                var кбк = new КБК(budgetFinancing.KBKCode) { ТипКБК = ТипКБК.После2016 };
                AddYear(кбк, budgetFinancing.KBKYearsInfo.currentYear, 0);
                AddYear(кбк, budgetFinancing.KBKYearsInfo.firstYear, 1);
                AddYear(кбк, budgetFinancing.KBKYearsInfo.secondYear, 2);
                AddYear(кбк, budgetFinancing.KBKYearsInfo.subsecYears, 3);
            }
        }

        private void MergeKvrsInfoToПланыОплаты(System.Collections.Generic.ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты, KVRFinancingsType kvrsInfo, ИсточникФинансирования иф, targetArticleFinancingsType targetArticlesInfo, int запаснойТекущийГод)
        {
            if (kvrsInfo?.KVRInfo == null)
            {
                return;
            }

            // Uses the KVR block's own year when it is specified, otherwise the year supplied by
            // the caller.
            var currentYear = kvrsInfo.currentYearSpecified ? kvrsInfo.currentYear : запаснойТекущийГод;

            void AddYear(КБК кбк, string summ, int yearShift)
            {
                AddYearToПланыОплаты(кбк, summ, yearShift + currentYear, explicitSpecifiedПланыОплаты, иф);
            }

            // Attaches one year of a target article to the plans of that year. Depending on what
            // already exists, it creates a plan, relabels a plan, or splits one.
            void AddYearTargetArticle(string article, string summ, int yearShift)
            {
                var maybeTargetArticle = Mirivex.Clr.Standard.TryParse.TryParseDecimal(summ, System.Globalization.CultureInfo.InvariantCulture);
                // The amount is parsed with invariant culture, so the decimal separator is a dot.
                // Empty, unparseable, zero and negative amounts are ignored.
                if (maybeTargetArticle == null || maybeTargetArticle <= 0)
                {
                    return;
                }

                var year = yearShift + currentYear;
                var oldПланОплатыЗакупки = explicitSpecifiedПланыОплаты.Where(x => x.Год == year).ToList();
                // With two or more plans for that year, the amount cannot be tied to a single plan
                // and the year is left unchanged.
                if (oldПланОплатыЗакупки.Count > 1)
                {
                    return;
                }

                if (oldПланОплатыЗакупки.Count == 0)
                {
                    // With no plan for that year, a new one gets a KBK derived from the article
                    // and a single whole-year amount.
                    var кбк = КБКLoader.GetКБКByTargetArticle(article);
                    explicitSpecifiedПланыОплаты.Add(new ПланОплатыЗакупки(year, кбк, иф).AddЭлементЛимита(maybeTargetArticle.Value, ЧастьГода.ВесьГод));
                    return;
                }

                var planOplata = oldПланОплатыЗакупки.Single();
                // When the existing plan's total equals the article amount, only its KBK is
                // relabelled with the article.
                if (planOplata.ОбщаяСумма == maybeTargetArticle.Value)
                {
                    planOplata.КБК = КБКLoader.SetArticle(planOplata.КБК, article);
                    return;
                }

                // Otherwise the plan is split. For an old total of 1000 and an article amount of
                // 300, a new plan of 300 with the relabelled KBK is added and the old plan is
                // reduced to 700.
                explicitSpecifiedПланыОплаты.Add(new ПланОплатыЗакупки(year, КБКLoader.SetArticle(planOplata.КБК, article), иф).AddЭлементЛимита(maybeTargetArticle.Value, ЧастьГода.ВесьГод));
                // Single assumes the old plan has exactly one period and throws otherwise.
                var oldПериод = planOplata.СуммыПоПериодам.Single();
                var разнаца = oldПериод.Сумма - maybeTargetArticle.Value;
                planOplata.СуммыПоПериодам = new System.Collections.Generic.List<ЭлементЛимита> { new ЭлементЛимита(разнаца, ЧастьГода.ВесьГод) };
            }


            foreach (var kvrInfo in kvrsInfo.KVRInfo)
            {
                // The KVR code is left-padded with 17 zero characters. A three-character code
                // gives a 20-character KBK string.
                var кбк = new КБК("0".Repeat(17) + kvrInfo.KVR.code) { ТипКБК = ТипКБК.После2016 };
                AddYear(кбк, kvrInfo.KVRYearsInfo.currentYear, 0);
                AddYear(кбк, kvrInfo.KVRYearsInfo.firstYear, 1);
                AddYear(кбк, kvrInfo.KVRYearsInfo.secondYear, 2);
                AddYear(кбк, kvrInfo.KVRYearsInfo.subsecYears, 3);
            }

            // Target articles apply only when there is exactly one of them with a 10-character
            // code. This runs after the KVR loop because it relabels or splits the plans that loop
            // created.
            if (targetArticlesInfo?.targetArticleInfo != null && targetArticlesInfo.targetArticleInfo.Length == 1)
            {
                var target = targetArticlesInfo.targetArticleInfo[0];
                if (target.targetArticle != null && target.targetArticle.Length == 10)
                {
                    AddYearTargetArticle(target.targetArticle, target.targetArticleYearsInfo.currentYear, 0);
                    AddYearTargetArticle(target.targetArticle, target.targetArticleYearsInfo.firstYear, 1);
                    AddYearTargetArticle(target.targetArticle, target.targetArticleYearsInfo.secondYear, 2);
                    AddYearTargetArticle(target.targetArticle, target.targetArticleYearsInfo.subsecYears, 3);
                }
            }
        }

    }
}
