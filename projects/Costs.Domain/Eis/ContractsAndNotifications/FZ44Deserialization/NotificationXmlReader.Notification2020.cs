/*
 * Merges a deserialized 2020-format FZ44 notification into an existing Закупка, one XML section at
 * a time. The merge methods write into the purchase's planning object, which most of them create
 * on demand through EnsureExplicitSpecifiedПланированиеЗакупки. Some sections overwrite fields
 * only when the XML carries a value, while others assign unconditionally and can clear earlier
 * data. Stage terms are turned either into absolute dates or into day offsets with a day type.
 * Financing amounts for each stage are spread over four consecutive years of payment plans.
 * MergeNotificationCommonType must run before code that reads ExplicitSpecifiedПланированиеЗакупки
 * without ensuring it.
 */
using System.Collections.Generic;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Закупки;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.XMLImport;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Helpers;
using Costs.Domain;
using System;
using System.Linq;
using System.Xml.Serialization;
using Costs.Tools.Core;
using Costs.Infrastructure.ИнтеграцияООС.FZ44;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ПланыОплат;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// The procurement-method provider is required and throws ArgumentNullException when null.
        /// okeiService goes both to the base reader and to the medicine unit-of-measure helper
        /// built here.
        /// </summary>
        public NotificationXmlReader(Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider, OkeiService okeiService)
            : base(okeiService)
        {
            this.всеСпособыЗакупкиProvider = всеСпособыЗакупкиProvider ?? throw new ArgumentNullException(nameof(всеСпособыЗакупкиProvider));
            _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
        }

        /// <summary>
        /// Does nothing when the notification has no application guarantee. Otherwise it creates
        /// the planning and guarantee sections if needed, then fills the amount, the budget
        /// account, the bank requisites and the receipt code.
        /// </summary>
        private void MergeApplicationGuaranteePaymentInfoType(Закупка закупка, applicationGuaranteePaymentInfoType applicationGuarantee)
        {
            if (applicationGuarantee == null)
                return;

            // Both Ensure calls create the missing object, so every later step can write without
            // null checks.
            var обеспечениеЗаявок = закупка.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureОбеспечениеЗаявок();

            // 16.1.1. сведения для поступления обеспечения заявки на участие в закупке
            FillPaymentInfo(обеспечениеЗаявок, applicationGuarantee);

            // 16.1.2. сведения о казне, которая является бюджетной
            FillAccountBudget(обеспечениеЗаявок, applicationGuarantee.accountBudget?.Item as IAccountBudget);

            // 20. Код поступления в обеспечении заявки
            обеспечениеЗаявок.ПлатежныеРеквизиты = PaymentPropertysTypeToПлатежныеРеквизиты(applicationGuarantee.account);
            // The bank requisites and receipt code are both taken from the same account element.
            обеспечениеЗаявок.КодПоступления = ReadКодПоступленияВГарантииИсполнения(applicationGuarantee.account);
        }

        /// <summary>
        /// Fills the guarantee size either as a ruble amount or as a percentage. The amount wins:
        /// if it parses, part is ignored even when specified. If neither is present, the previous
        /// size and type are kept.
        /// </summary>
        private void FillPaymentInfo(ОбеспечениеЗакупки обеспечениеКонтракта, IPaymentInfo paymentInfo)
        {
            var sum = TryParseAmount(paymentInfo.amount);
            if (sum.HasValue)
            {
                обеспечениеКонтракта.РазмерОбеспечения = sum.Value;
                обеспечениеКонтракта.ТипРазмераОбеспечения = ТипРазмераОбеспечения.Рубли;
            }
            else if (paymentInfo.partSpecified)
            {
                // part is cast to decimal and flagged as percent, so a value of 1.5 means 1.5
                // percent, not rubles.
                обеспечениеКонтракта.РазмерОбеспечения = (decimal)paymentInfo.part;
                обеспечениеКонтракта.ТипРазмераОбеспечения = ТипРазмераОбеспечения.Проценты;
            }

            // An empty procedure text does not erase text that is already stored.
            if (!paymentInfo.procedureInfo.IsNullOrEmpty())
            {
                обеспечениеКонтракта.ПорядокВнесенияДенежныхСредств = paymentInfo.procedureInfo;
            }
        }

        /// <summary>
        /// Skips the update when the cast in the caller produced null, i.e. accountBudget.Item was
        /// not an IAccountBudget.
        /// </summary>
        private void FillAccountBudget(ОбеспечениеЗаявок обеспечениеЗаявок, IAccountBudget accountBudget)
        {
            if (accountBudget == null)
                return;

            // Only when all three codes are empty is the section left untouched. If any code has a
            // value, all three are overwritten, including blank ones.
            if (accountBudget.INNValue.IsNullOrEmpty() && accountBudget.KPPValue.IsNullOrEmpty() && accountBudget.KBKValue.IsNullOrEmpty())
                return;

            обеспечениеЗаявок.ИНН = accountBudget.INNValue;
            обеспечениеЗаявок.КПП = accountBudget.KPPValue;
            обеспечениеЗаявок.КБК = accountBudget.KBKValue;

            обеспечениеЗаявок.ЗаказчикЯвляетсяАдмином = accountBudget.CustomerIsAdmin;
        }

        /// <summary>
        /// Copies BIK, personal account and settlement account into a new value object. Any
        /// previous requisites are replaced rather than merged.
        /// </summary>
        private ПлатежныеРеквизитыValue PaymentPropertysTypeToПлатежныеРеквизиты(paymentPropertysType account)
        {
            return new ПлатежныеРеквизитыValue
            {
                БИК = account.bik,
                НомерЛицевогоСчета = account.personalAccount,
                НомерРасчетногоСчета = account.settlementAccount
            };
        }

        /// <summary>
        /// Price data is written only when maxPriceInfo exists, and each field only when it is
        /// actually present. An unparsable maxPrice leaves the stored XmlMaxPrice unchanged.
        /// </summary>
        private void MergeContractConditions2020Type(Закупка закупка, notificationEF2020TypeNotificationInfoContractConditionsInfo contractConditionsInfo)
        {
            if (contractConditionsInfo == null)
                return;

            // Сведения о начальной цене(цене лота) закупки
            if (contractConditionsInfo.maxPriceInfo != null)
            {
                var планированиеЗакупки = закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
                var maxPrice = TryParseAmount(contractConditionsInfo.maxPriceInfo.maxPrice);
                if (maxPrice.HasValue)
                    планированиеЗакупки.XmlMaxPrice = maxPrice.Value;

                // The isContractPriceFormulaSpecified flag separates an explicit false from an
                // absent element. Without it, a missing element would reset the setting to false.
                if (contractConditionsInfo.maxPriceInfo?.isContractPriceFormulaSpecified ?? false)
                    планированиеЗакупки.УказатьФормулуЦены = contractConditionsInfo.maxPriceInfo.isContractPriceFormula;
            }

            // — номер типового контракта, типового условия контракта
            if (!contractConditionsInfo.standardContractNumber.IsNullOrEmpty())
                закупка.НомерТиповогоКонтракта = contractConditionsInfo.standardContractNumber;
        }

        private void MergeNotification2020Type(Закупка mergeIn, notification2020Type notificationType)
        {
            MergeNotificationCommonType(mergeIn, notificationType.commonInfo);

            mergeIn.ExplicitSpecifiedПланированиеЗакупки.Название = notificationType.commonInfo.purchaseObjectInfo;
            // EisXmlId is set to null when the XML has no id, so an earlier id does not survive a
            // re-merge.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EisXmlId = notificationType.idSpecified ? (long?)notificationType.id : null;

            // The result is assigned even when it is null, which clears any organizer stored
            // earlier.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ОрганизаторТоргов = MergePurchaseResponsibleInfo(notificationType.purchaseResponsibleInfo);
        }

        /// <summary>
        /// Returns null when the responsible organization is missing or when ParseRespRoleEp
        /// rejects the role. The organizer is built before the role is checked, so an invalid role
        /// discards it.
        /// </summary>
        private ОрганизаторТоргов MergePurchaseResponsibleInfo(notification2020TypePurchaseResponsibleInfo purchaseResponsibleInfo)
        {
            if (purchaseResponsibleInfo?.responsibleOrgInfo == null)
                return null;

            var result = new ОрганизаторТоргов(purchaseResponsibleInfo.responsibleOrgInfo.fullName)
            {
                ИНН = purchaseResponsibleInfo.responsibleOrgInfo.INN,
                КПП = purchaseResponsibleInfo.responsibleOrgInfo.KPP,
                РеестровыйНомерВСПЗ = purchaseResponsibleInfo.responsibleOrgInfo.regNum
            };

            // Новая структура: info:responsibleRole + info:responsibleRole/info:respOrgInfo/info:partNum
            var (valid, _) = ParseRespRoleEp(purchaseResponsibleInfo.responsibleRole);
            if (!valid)
                return null;

            return result;
        }

        /// <summary>
        /// Creates the integration record if it is absent, then sets the registry number,
        /// procurement method, publication date, defence-order flag, trading platform and article
        /// 15 feature.
        /// </summary>
        private void MergeNotificationCommonType(Закупка mergeIn, notification2020CommonInfoType commonInfo)
        {
            if (commonInfo == null)
                return;

            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
            {
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = commonInfo.purchaseNumber;

            var priority = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();

            MergeСпособЗакупки(mergeIn, commonInfo.placingWay);

            // The actual publication time in EIS is used when specified. Otherwise the planned
            // publication date is used.
            var publicationDate = commonInfo.publishDTInEISSpecified ? commonInfo.publishDTInEIS : commonInfo.plannedPublishDate;

            priority.ДатаПубликации = publicationDate;

            // The flag is true only when the choice element is isGOZ and its value is true. Any
            // other element in that choice slot yields false.
            priority.ГосОборонЗаказ = commonInfo.ItemElementName == ItemChoiceType82.isGOZ && commonInfo.Item;

            if (commonInfo.ETP != null)
            {
                // An existing platform object is reused, so only Code, Name and Url are replaced.
                priority.ЭлектронноТорговаяПлощадка ??= new ЭлектронноТорговаяПлощадка();
                priority.ЭлектронноТорговаяПлощадка.Code = commonInfo.ETP.code;
                // When the XML leaves the name or URL blank, the values come from the
                // known-platform entry with the same code. If no entry matches, knowEtp is null
                // and the fallback is null too.
                var knowEtp = ЭлектронноТорговаяПлощадка.GetKnownList().FirstOrDefault(x => x.Code == commonInfo.ETP.code);
                priority.ЭлектронноТорговаяПлощадка.Name = commonInfo.ETP.name.IfNullOrWhiteSpace(knowEtp?.Name);
                priority.ЭлектронноТорговаяПлощадка.Url = commonInfo.ETP.url.IfNullOrWhiteSpace(knowEtp?.Url);
            }

            // 15
            if (commonInfo.article15FeaturesInfoSpecified)
                priority.Статья15 = commonInfo.article15FeaturesInfo.MapEisCode<ОссобенностиЗакупкиСтатья15>();
        }

        /// <summary>
        /// Both times are converted from the system-local clock using the Moscow-based offset in
        /// tzMsk. The start is set only when specified. The end is always converted, because the
        /// element has no specified flag.
        /// </summary>
        private void MergeProcedureCollecting2020Type(ИнформацияОПроцедуреЗакупки mergeIn, procedureCollecting2020Type collecting)
        {
            if (collecting == null)
                return;

            if (collecting.startDTSpecified)
                mergeIn.ДатаВремяНачалаПодачиЗаявокLocal = collecting.startDT.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);

            mergeIn.ДатаВремяОкончанияПодачиЗаявокLocal = collecting.endDT.SystemLocalToTZLocalByOffsetFromMsk(tzMsk);
        }

        /// <summary>
        /// Unlike MergeContractConditions2020Type, this assigns null when conditions are missing
        /// and so clears the stored number.
        /// </summary>
        private void MergeContractConditions(Закупка mergeIn, contractConditions2020Type conditions)
        {
            mergeIn.НомерТиповогоКонтракта = conditions?.standardContractNumber;
        }

        /// <summary>
        /// Reads ExplicitSpecifiedПланированиеЗакупки without ensuring it, so the planning object
        /// must already exist before this is called.
        /// </summary>
        public void MergeИнформацияОбОбязательствах(Закупка mergeIn, BO2020InfoType boInfo)
        {
            if (boInfo == null)
            {
                return;
            }

            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаБюджетногоОбязательства = boInfo.BODate;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.НомерБюджетногоОбязательства = boInfo.BONumber;
        }

        /// <summary>
        /// Requirements are dropped silently when the planning object has no
        /// ПреференцииИТребования. This method never creates that section.
        /// </summary>
        private void MergeRequirements(Закупка mergeIn, requirement2020Type[] requirementTypes)
        {
            if (requirementTypes == null)
                return;

            var preferences = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ПреференцииИТребования;
            if (preferences == null)
                return;

            foreach (var requirementType in requirementTypes)
            {
                MergeRequirement(preferences, requirementType);
            }
        }

        /// <summary>
        /// Requirements that ПреференцииКодООСMap cannot map return null and are skipped. Mapped
        /// ones are applied through ПреференцииИТребованияEnumMapper.Set.
        /// </summary>
        private void MergeRequirement(ПреференцииИТребования mergeIn, requirement2020Type requirementType)
        {
            if (requirementType == null)
                return;

            var preferenceOrRequirementInfo = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(requirementType);
            if (preferenceOrRequirementInfo == null)
            {
                return;
            }

            ПреференцииИТребованияEnumMapper.Set(mergeIn, preferenceOrRequirementInfo.AsEnumerable().ToList());
        }

        /// <summary>
        /// Builds one stage per XML entry and appends it to the list, creating the list first when
        /// it is null. Existing stages stay, so merging the same notification twice yields
        /// duplicate stages.
        /// </summary>
        private void MergestagesInfoTypeStageInfos(ПланированиеЗакупки планирование, stagesInfoTypeStageInfo[] stagesInfo)
        {
            if (stagesInfo == null)
                return;

            if (планирование.ЭтапыИсполненияВИзвещении == null)
                планирование.ЭтапыИсполненияВИзвещении = new List<ЭтапИсполненияЗакупки>();

            foreach (var stageInfo in stagesInfo)
            {
                var этап = new ЭтапИсполненияЗакупки();

                // SID stays at its default when the XML has no sid.
                if (stageInfo.sidSpecified)
                    этап.SID = stageInfo.sid;

                if (stageInfo.termsInfo != null)
                    FillЭтапИсполнения(этап, stageInfo.termsInfo);

                FillКодПоступленияЭтапа(этап, stageInfo);

                планирование.ЭтапыИсполненияВИзвещении.Add(этап);
            }
        }

        /// <summary>
        /// Only the first KVRInfo entry is consulted. Receipt codes on any further entries are
        /// ignored, and a stage with no code is left unchanged.
        /// </summary>
        private void FillКодПоступленияЭтапа(ЭтапИсполненияЗакупки этап, stagesInfoTypeStageInfo stageInfo)
        {
            var financing = stageInfo.nonbudgetFinancingInfo?.KVRsInfo?.KVRInfo?.FirstOrDefault();
            if (financing == null)
                return;

            var receiptCode = financing.receiptCode?.code;
            if (receiptCode == null)
                return;

            этап.КодПоступления = receiptCode.MapEisCode<КодПоступленияСредств>();
        }

        /// <summary>
        /// Terms are either absolute dates or day offsets. A stage gets only the fields of the
        /// branch that matches; the other branch's fields keep their defaults.
        /// </summary>
        private static void FillЭтапИсполнения(ЭтапИсполненияЗакупки этап, relativeAndNotRelativeTerms2022Type termsInfo)
        {
            switch (termsInfo.Item)
            {
                case relativeAndNotRelativeTerms2022TypeNotRelativeTermsInfo notRelative:
                    // AddHours(10).Date moves times of 14:00 or later to the next day. For
                    // example, 23:00 becomes 09:00 the next morning and keeps that date, while
                    // 00:00 stays on the same date. A missing startDate leaves StartDate null.
                    этап.StartDate = GetStartDate(notRelative)?.AddHours(10).Date;
                    этап.EndDate = notRelative.endDate.AddHours(10).Date;
                    этап.isNotEarlierConclusionDate = GetIsNotEarlierConclusionDate(notRelative);
                    этап.IsFromConclusionDate = GetIsFromConclusionDate(notRelative);
                    break;

                case relativeAndNotRelativeTerms2022TypeRelativeTermsInfo relative:
                    // The offsets are cast to int.
                    этап.StartDateOffset = (int)relative.start;
                    этап.EndDateOffset = (int)relative.term;
                    if (relative.startDayTypeSpecified)
                        этап.StartDateOffsetType = ParseDayType(relative.startDayType);
                    // ParseDayType yields null for an unrecognised value, and a missing flag
                    // leaves the field null. Both cases fall back to calendar days here.
                    этап.StartDateOffsetType ??= ТипДней.Календарные;
                    if (relative.termDayTypeSpecified)
                        этап.EndDateOffsetType = ParseDayType(relative.termDayType);
                    этап.EndDateOffsetType ??= ТипДней.Календарные;
                    break;
            }
        }
        
        /// <summary>
        /// The optional items live in parallel arrays, Items and ItemsElementName, and
        /// ParseParallelArrayStruct picks the value tagged startDate. The result is null when the
        /// arrays are absent or the tag is not present.
        /// </summary>
        private static DateTime? GetStartDate(relativeAndNotRelativeTerms2022TypeNotRelativeTermsInfo notRelative)
        {
            if (notRelative.Items == null)
                return null;
            
            return notRelative.Items.ParseParallelArrayStruct<DateTime, ItemsChoiceType28>(notRelative.ItemsElementName, ItemsChoiceType28.startDate);
        }
        
        /// <summary>
        /// A missing flag counts as false.
        /// </summary>
        private static bool GetIsNotEarlierConclusionDate(relativeAndNotRelativeTerms2022TypeNotRelativeTermsInfo notRelative)
        {
            if (notRelative.Items == null)
                return false;
            
            return notRelative.Items.ParseParallelArrayStruct<bool, ItemsChoiceType28>(notRelative.ItemsElementName, ItemsChoiceType28.isNotEarlierConclusionDate) ?? false;
        }
        
        /// <summary>
        /// A missing flag counts as false.
        /// </summary>
        private static bool GetIsFromConclusionDate(relativeAndNotRelativeTerms2022TypeNotRelativeTermsInfo notRelative)
        {
            if (notRelative.Items == null)
                return false;
            
            return notRelative.Items.ParseParallelArrayStruct<bool, ItemsChoiceType28>(notRelative.ItemsElementName, ItemsChoiceType28.isFromConclusionDate) ?? false;
        }

        /// <summary>
        /// Sets the contract execution term on the planning object in one of two exclusive modes.
        /// Each branch resets the fields of the other mode so that stale values do not remain. A
        /// null element leaves everything unchanged.
        /// </summary>
        private void MergeRelativeAndNotRelativeTermsType(ПланированиеЗакупки планирование, relativeAndNotRelativeTerms2022Type contractExecutionTermsInfo)
        {
            if (contractExecutionTermsInfo == null)
                return;
            
            switch (contractExecutionTermsInfo.Item)
            {
                case relativeAndNotRelativeTerms2022TypeNotRelativeTermsInfo notRelative:
                    планирование.ОтносительныеСрокиВДняхСДатыЗаключения = false;
                    // The end date gets the same +10 hours and truncation as stage dates, so 23:00
                    // becomes the next calendar day.
                    планирование.СрокИсполненияКонтрактаИзЭтапаИсполнения = notRelative.endDate.AddHours(10).Date;
                    
                    var isFrom = GetIsFromConclusionDate(notRelative);
                    планирование.АбсолютныеСрокиСДатыЗаключенияКонтракта = isFrom;
                    // If the term counts from contract conclusion, the start date and the two
                    // start-related flags are cleared. Otherwise the start date and the
                    // not-earlier flag come from the XML.
                    if (isFrom)
                    {
                        планирование.ДатаНачалаИсполненияКонтракта = null;
                        планирование.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта = false;
                        планирование.НеРанееДатыЗаключенияКонтракта = false;
                    }
                    else
                    {
                        планирование.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта = true;
                        планирование.ДатаНачалаИсполненияКонтракта = GetStartDate(notRelative)?.AddHours(10).Date;
                        планирование.НеРанееДатыЗаключенияКонтракта = GetIsNotEarlierConclusionDate(notRelative);
                    }
                    break;

                case relativeAndNotRelativeTerms2022TypeRelativeTermsInfo relative:
                    планирование.ОтносительныеСрокиВДняхСДатыЗаключения = true;
                    
                    планирование.СрокИсполненияКонтрактаИзЭтапаИсполнения = null;
                    планирование.АбсолютныеСрокиСДатыЗаключенияКонтракта = false;
                    планирование.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта = false;
                    планирование.НеРанееДатыЗаключенияКонтракта = false;
                    планирование.ДатаНачалаИсполненияКонтракта = null;
                    
                    // start becomes the days from contract conclusion and term the days from the
                    // start of execution. Each uses calendar days when its day-type flag is not
                    // set.
                    планирование.ДнейСДатыЗаключенияКонтракта = (int)relative.start;
                    if (relative.startDayTypeSpecified)
                        планирование.ТипДнейСДатыЗаключенияКонтракта = ParseDayType(relative.startDayType);
                    else
                        планирование.ТипДнейСДатыЗаключенияКонтракта = ТипДней.Календарные;

                    планирование.ДнейСДатыНачалаИсполненияКонтракта = (int)relative.term;
                    if (relative.termDayTypeSpecified)
                        планирование.ТипДнейСДатыНачалаИсполненияКонтракта = ParseDayType(relative.termDayType);
                    else 
                        планирование.ТипДнейСДатыНачалаИсполненияКонтракта = ТипДней.Календарные;
                    break;
            }
        }

        /// <summary>
        /// Maps only business and calendar days. Any other value returns null, and the callers
        /// treat that null differently.
        /// </summary>
        private static ТипДней? ParseDayType(dayType dayType)
        {
            switch (dayType)
            {
                case dayType.BusinessDays: return ТипДней.Рабочие;
                case dayType.CalendarDays: return ТипДней.Календарные;
                default: return null;
            }
        }

        /// <summary>
        /// For every stage, adds payment-plan entries per budget classification code and year to
        /// the given collection. When a stage has terms, they are attached as a new
        /// ЭтапИсполненияЗакупки; otherwise null is passed. An empty or null stage array adds
        /// nothing.
        /// </summary>
        private void MergeПланыОплатыFromStagesInfoTypeStageInfo(ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты, stagesInfoTypeStageInfo[] stagesInfo, ИсточникФинансирования иф, int defaultCurrentYear)
        {
            if (stagesInfo == null || !stagesInfo.Any())
                return;

            // Forwards to AddYearToПланыОплаты with the captured collection and financing source.
            void AddYear(КБК кбк, string summ, int year, ЭтапИсполненияЗакупки этап)
            {
                AddYearToПланыОплаты(кбк, summ, year, explicitSpecifiedПланыОплаты, иф, этап);
            }

            foreach (var stageInfo in stagesInfo)
            {
                var этап = stageInfo.termsInfo != null ? new ЭтапИсполненияЗакупки() : null;
                if (этап != null)
                    FillЭтапИсполнения(этап, stageInfo.termsInfo);

                if (stageInfo.budgetFinancingsInfo != null)
                {
                    // Each budget KBK is marked ТипКБК.После2016 and its four amounts go to
                    // consecutive years. If defaultCurrentYear is N, the current amount goes to N,
                    // first to N+1, second to N+2 and subsequent years to N+3.
                    foreach (var budgetFinancing in stageInfo.budgetFinancingsInfo)
                    {
                        var кбк = new КБК(budgetFinancing.KBK) { ТипКБК = ТипКБК.После2016 };
                        AddYear(кбк, budgetFinancing.paymentYearInfo.currentYear, defaultCurrentYear, этап);
                        AddYear(кбк, budgetFinancing.paymentYearInfo.firstYear, defaultCurrentYear + 1, этап);
                        AddYear(кбк, budgetFinancing.paymentYearInfo.secondYear, defaultCurrentYear + 2, этап);
                        AddYear(кбк, budgetFinancing.paymentYearInfo.subsecYears, defaultCurrentYear + 3, этап);
                    }
                }
                //обработка нефинансирования бюджетом
                else if (stageInfo.nonbudgetFinancingInfo != null)
                {
                    // Non-budget financing has no KBK of its own, so an all-zero code is used and
                    // then gets its expense type and articles filled in.
                    var кбк = new КБК("00000000000000000000") { ТипКБК = ТипКБК.После2016 };

                    // The KVR structure is used only when there is exactly one KVRInfo. With zero
                    // or several entries, the code falls through to the older paymentYearInfo
                    // branch. If that is also absent, the stage adds nothing.
                    if (stageInfo.nonbudgetFinancingInfo.KVRsInfo?.KVRInfo?.Length == 1)
                    {
                        //внедрена структура КВФО КВР КЭК и поля цены финансирования по годам. Также поле КОСГУ перешло на КВР
                        var kvr = stageInfo.nonbudgetFinancingInfo.KVRsInfo.KVRInfo[0];
                        //минимальный год внедрения структуры КВФО-КВР-КЭК-КОСГУ и аггрегирования KBKInfo
                        var kvrCurrentYear = stageInfo.nonbudgetFinancingInfo.KVRsInfo.currentYear;

                        //сохранение КВР
                        var code = kvr.KVR?.code;
                        // The code can be null here when the KVR element is missing.
                        кбк.SetВидРасхода(code);
                        
                        //сохранение статей расходов
                        var targetArticlesInfo = stageInfo?.nonbudgetFinancingInfo?.targetArticlesInfo?.targetArticleInfo[0]?.targetArticle;
                        // Only the first target article is applied. SetArticle returns the KBK to
                        // use, and it is assigned back.
                        if (targetArticlesInfo != null)
                            кбк = КБКLoader.SetArticle(кбк, targetArticlesInfo);
                                               
                        //сохранение КЭК/КОСГУ
                        if (kvr.KVRYearsInfo != null)
                        {
                            // These years start from the currentYear given in KVRsInfo, not from
                            // defaultCurrentYear. When KVRYearsInfo is absent, no amounts are
                            // added for the stage.
                            AddYearToПланыОплаты(кбк, kvr.KVRYearsInfo.currentYear, kvrCurrentYear, explicitSpecifiedПланыОплаты, иф, этап);
                            AddYearToПланыОплаты(кбк, kvr.KVRYearsInfo.firstYear, kvrCurrentYear + 1, explicitSpecifiedПланыОплаты, иф, этап);
                            AddYearToПланыОплаты(кбк, kvr.KVRYearsInfo.secondYear, kvrCurrentYear + 2, explicitSpecifiedПланыОплаты, иф, этап);
                            AddYearToПланыОплаты(кбк, kvr.KVRYearsInfo.subsecYears, kvrCurrentYear + 3, explicitSpecifiedПланыОплаты, иф, этап);
                        }
                    }
                    else if (stageInfo.nonbudgetFinancingInfo.paymentYearInfo != null)
                    {
                        //для старой структуры нефинансирования бюджетом
                        var currentYear = defaultCurrentYear;
                        // The older structure has no year of its own, so defaultCurrentYear is the
                        // base and the four amounts fall on the base year through the base year
                        // plus three.
                        AddYearToПланыОплаты(кбк, stageInfo.nonbudgetFinancingInfo.paymentYearInfo.currentYear, currentYear, explicitSpecifiedПланыОплаты, иф, этап);
                        AddYearToПланыОплаты(кбк, stageInfo.nonbudgetFinancingInfo.paymentYearInfo.firstYear, currentYear + 1, explicitSpecifiedПланыОплаты, иф, этап);
                        AddYearToПланыОплаты(кбк, stageInfo.nonbudgetFinancingInfo.paymentYearInfo.secondYear, currentYear + 2, explicitSpecifiedПланыОплаты, иф, этап);
                        AddYearToПланыОплаты(кбк, stageInfo.nonbudgetFinancingInfo.paymentYearInfo.subsecYears, currentYear + 3, explicitSpecifiedПланыОплаты, иф, этап);
                    }
                }
            }
        }
    }
}
