/*
 * Copies parts of a parsed notification XML object into a Закупка: requirements and preferences,
 * delivery places, guarantee amounts with bank details, budget obligation data, plan-schedule
 * integration data, procedure details, payment plans and KTRU characteristics.
 * MergeCustomerRequirement is the entry point for one customer requirement block. It first runs
 * MergeEOKContractConditions, which fills delivery places and payment plans and then the
 * obligation and integration data, and only after that sets the guarantees, maximum price,
 * description and advance. Payment plans are cleared and rebuilt from one of three sources. Each
 * source goes through AddYearToПланыОплаты, which adds one plan per non-zero yearly sum. Most
 * writes go into the shared ExplicitSpecifiedПланированиеЗакупки of the purchase, so later merges
 * overwrite or append to what earlier ones left there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Extensions;
using Costs.Domain.Закупки;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.Utilities;
using Costs.Domain.ПГ;
using Costs.Domain.Характеристики;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.ПланыОплат;
using Costs.Eis.Scheme;
using Costs.Eis.Scheme.Fz44;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        private void MergeRequirement(ПреференцииИТребования mergeIn, zfcs_requirementType requirementType)
        {
            // A missing requirement or one the code map cannot resolve leaves mergeIn unchanged;
            // only a resolved info is passed on to the enum mapper.
            if (requirementType == null)
                return;
            var requirementInfo = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(requirementType);
            if (requirementInfo == null)
                return;
            ПреференцииИТребованияEnumMapper.Set(mergeIn, requirementInfo.AsEnumerable().ToList());
        }

        /// <summary>
        /// The null check after the lookup matters: when the planning section has no
        /// ПреференцииИТребования object, every requirement in the array is dropped rather than a
        /// container being created for it.
        /// </summary>
        private void MergeRequirements(Закупка mergeIn, zfcs_requirementWithAddReqsType[] requirementTypes)
        {
            if (requirementTypes == null)
                return;
            var exSpecPreferences = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ПреференцииИТребования;
            if (exSpecPreferences == null)
                return;
            // Null entries are allowed here, because the single-item overload returns early on
            // null.
            foreach (var requirementType in requirementTypes)
                MergeRequirement(exSpecPreferences, requirementType);
        }

        private void MergeRequirement(ПреференцииИТребования mergeIn, zfcs_requirementWithAddReqsType requirementType)
        {
            if (requirementType == null)
                return;
            var info = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(requirementType);
            if (info == null)
                return;
            ПреференцииИТребованияEnumMapper.Set(mergeIn, info.AsEnumerable().ToList());
        }

        /// <summary>
        /// obj is expected to be either a plain string or a zfcs_kladrPlacesType. A string is added
        /// as raw place text, each kladr place is added as its own entry, and any other type or
        /// null adds nothing because the "as" cast yields null. The string branch reads
        /// ExplicitSpecifiedПланированиеЗакупки directly, so it relies on that section already
        /// being present.
        /// </summary>
        private void MergeDeliveryPlace(Закупка mergeIn, object obj)
        {
            string place;
            if (obj is string)
            {
                place = obj as string;
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.AddМестоПоставкиИКодКладр(place);
            }
            else
            {
                var kladrPlacesType = obj as zfcs_kladrPlacesType;
                var kladrPlaces = kladrPlacesType?.kladrPlace;
                if (kladrPlaces != null && kladrPlaces.Any())
                {
                    foreach (var kladrPlace in kladrPlaces)
                    {
                        var value = new МестоПоставкиИКодКладр { МестоПоставки = kladrPlace.deliveryPlace };
                        // Item is a choice: a KLADR reference fills КодКладр, a country reference
                        // fills КодСтраныНеРФ, and any other Item keeps only the place text.
                        if (kladrPlace.Item is zfcs_kladrType zfcsKladrType)
                            value.КодКладр = zfcsKladrType.kladrCode;
                        else if (kladrPlace.Item is zfcs_countryRef zfcsCountryRef)
                            value.КодСтраныНеРФ = zfcsCountryRef.countryCode;
                        mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().AddМестоПоставкиИКодКладр(value);
                    }
                }
            }
        }

        /// <summary>
        /// A specified part becomes a percentage guarantee; otherwise the amount string is parsed
        /// as a ruble sum. With conversion on, a part below 1 is read as a fraction: 0.05 becomes 5
        /// and 0.5 becomes 50, while 5 stays 5 and exactly 1 is not scaled. With conversion off,
        /// 0.05 stays 0.05. Bank details are attached only when GetПлатежныеРеквизиты finds them.
        /// </summary>
        private ОбеспечениеЗакупки GetОбеспечениеЗакупки(Заказчик заказчик, IPaymentInfo paymentInfoType, bool долиПреообразоватьВПроценты)
        {
            var платежныйРеквизит = GetПлатежныеРеквизиты(заказчик, paymentInfoType);

            ОбеспечениеЗакупки result;

            if (paymentInfoType.partSpecified)
            {
                var part = (decimal)paymentInfoType.part;
                if (part < 1 && долиПреообразоватьВПроценты)
                    part *= 100;
                result = new ОбеспечениеЗакупки(part,
                    ТипРазмераОбеспечения.Проценты,
                    paymentInfoType.procedureInfo,
                    платежныйРеквизит);
            }
            else
                result = new ОбеспечениеЗакупки(ParseAmount(paymentInfoType.amount),
                    ТипРазмераОбеспечения.Рубли,
                    paymentInfoType.procedureInfo,
                    платежныйРеквизит);
            // The receipt code is mapped after construction, whichever size branch was taken.
            result.КодПоступления = paymentInfoType.receiptCode.MapEisCode<КодПоступленияСредств>();
            return result;
        }

        private ОбеспечениеЗаявок GetОбеспечениеЗаявок(Заказчик заказчик, IPaymentInfo paymentInfoType, bool долиПреообразоватьВПроценты)
        {
            // Reuses the purchase-guarantee builder, so application guarantees follow the same
            // percent or ruble and bank-detail rules.
            return new ОбеспечениеЗаявок(GetОбеспечениеЗакупки(заказчик, paymentInfoType, долиПреообразоватьВПроценты));
        }

        private ПлатежныеРеквизитыValue GetПлатежныеРеквизиты(Заказчик заказчик, IPaymentInfo paymentInfoType)
        {
            ПлатежныеРеквизитыValue result = null;

            // Details are built only when a customer exists and both BIK and settlement account
            // are present; the personal account is optional and may stay null. In every other case
            // null is returned and the guarantee carries no details.
            if (заказчик != null && paymentInfoType.bik != null && paymentInfoType.settlementAccount != null)
            {
                result = new ПлатежныеРеквизитыValue
                {
                    БИК = paymentInfoType.bik,
                    НомерЛицевогоСчета = paymentInfoType.personalAccount,
                    НомерРасчетногоСчета = paymentInfoType.settlementAccount
                };
            }

            return result;
        }

        public void MergeИнформацияОбОбязательствах(Закупка mergeIn, zfcs_purchaseBOInfoType boInfo)
        {
            if (boInfo == null)
                return;
            // Both values are copied as they are, so a block without a date or number overwrites
            // earlier values with empty ones.
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаБюджетногоОбязательства = boInfo.BODate;
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.НомерБюджетногоОбязательства = boInfo.BONumber;
        }

        /// <summary>
        /// Same logic as the object-based overload but for the kladrPlaceType2 and OKSMRef types.
        /// Entries are appended, so calling it twice for the same purchase adds duplicate places.
        /// </summary>
        private void MergeDeliveryPlace(Закупка mergeIn, kladrPlaceType2[] deliveryPlacesInfo)
        {
            if (deliveryPlacesInfo != null && deliveryPlacesInfo.Any())
            {
                foreach (var kladrPlace in deliveryPlacesInfo)
                {
                    var value = new МестоПоставкиИКодКладр { МестоПоставки = kladrPlace.deliveryPlace };
                    if (kladrPlace.Item is kladrType2 kladr)
                        value.КодКладр = kladr.kladrCode;
                    else if (kladrPlace.Item is OKSMRef oksm)
                        value.КодСтраныНеРФ = oksm.countryCode;
                    mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().AddМестоПоставкиИКодКладр(value);
                }
            }
        }

        private void MergeИнформацияОбИнтеграции(Закупка mergeIn, ITenderPlanInfoType tenderPlanInfo, string purchaseCode = null)
        {
            // The integration info is created on first use so that each field below can be
            // assigned without null checks.
            if (mergeIn.ИнформацияОбИнтеграцииСООС == null)
                mergeIn.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();

            // An empty purchaseCode keeps whatever ИКЗ is already stored, which the parse below
            // then relies on.
            if (!string.IsNullOrEmpty(purchaseCode))
            {
                mergeIn.ИнформацияОбИнтеграцииСООС.ИКЗ = purchaseCode;
            }

            if (tenderPlanInfo != null)
            {
                mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерППГ = tenderPlanInfo.PositionNumber;
                mergeIn.ИнформацияОбИнтеграцииСООС.РеестровыйНомерПланаГрафикаЯвный = tenderPlanInfo.PlanNumber;
                mergeIn.ИнформацияОбИнтеграцииСООС.ТипПланаГрафика = tenderPlanInfo.ТипПГ;
                // For the post-2020 plan type the ИКЗ must already be set, because the number of
                // the purchase within the plan position is taken from its parsed form; this is why
                // the purchaseCode assignment comes first.
                if (mergeIn.ИнформацияОбИнтеграцииСООС.ТипПланаГрафика == ТипПланаГрафика.С2020года)
                {
                    var инфоИКЗ = ИКЗППГ20.Parse(mergeIn.ИнформацияОбИнтеграцииСООС.ИКЗ);
                    mergeIn.ИнформацияОбИнтеграцииСООС.НомерЗакупкиВРамкахППГ = инфоИКЗ.НомерЗакупкиВРамкахППГ;
                }


                if (tenderPlanInfo is zfcs_tendePlanInfoType type)
                {
                    // The medicines-by-medical-indications case is set only for single-supplier
                    // placements; other placement types keep their current case.
                    if (tenderPlanInfo is zfcs_tendePlanInfoType zfcs && zfcs.IsЛекарстваПоМедицинскимПоказаниям())
                    {
                        if (mergeIn.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
                            mergeIn.СпособЗакупки.СлучайРазмещения = СлучайРазмещения.ЛекарстваПоМедицинскимПоказаниям;
                    }
                }
            }
        }

        private void MergeЗаключениеКонтрактаZK(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureContractingType contracting)
        {
            if (contracting == null)
                return;
            // The assignment inside "??" both stores and returns the new object, so an existing
            // quotation-request block is updated in place rather than replaced.
            var ИнфоПоЗапросуКотировок = mergeIn.ИнформацияПоЗапросуКотировок ??
                                             (mergeIn.ИнформацияПоЗапросуКотировок =
                                             new ИнформацияПоЗапросуКотировок());
            ИнфоПоЗапросуКотировок.СрокЗаключенияКонтракта = contracting.contractingTerm;
            ИнфоПоЗапросуКотировок.УсловияПризнанияПобедителяУклонившимся = contracting.evadeConditions;
        }

        private void MergeВскрытиеЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureOpeningType opening)
        {
            if (opening == null)
                return;
            var вскрытие = mergeIn.ВскрытиеЗаявок ??
                               (mergeIn.ВскрытиеЗаявок = new ВскрытиеЗаявок());
            // The opening date from the XML is treated as local time and stored as UTC; the place
            // and extra info overwrite earlier values.
            вскрытие.ДатаВскрытияUtc = opening.date.AsLocalToUtc();
            вскрытие.ИнформацияОВскрытии = opening.addInfo;
            вскрытие.МестоВскрытия = opening.place;
        }

        private void MergePurchaseDocumentation(Закупка mergeIn, documentationZPType purchaseDocumentation)
        {
            //ничего не считывается
        }

        private void MergeCustomerRequirement(Закупка mergeIn, customerRequirementType customerRequirement)
        {
            if (customerRequirement == null)
                return;

            // Contract conditions run first, so delivery places, payment plans and integration
            // data exist before the guarantee and price fields below are set.
            MergeEOKContractConditions(mergeIn, customerRequirement.contractConditionsInfo);

            if (customerRequirement.applicationGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок = GetОбеспечениеЗаявок(mergeIn.Заказчик, customerRequirement.applicationGuarantee);

            if (customerRequirement.contractGuarantee != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.contractGuarantee, долиПреообразоватьВПроценты: true);

            if (customerRequirement.provisionWarranty != null)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(mergeIn.Заказчик, customerRequirement.provisionWarranty, долиПреообразоватьВПроценты: false);

            // TryParseAmount yields no value when the conditions, price block or price itself is
            // missing, and then XmlCustomerMaxPrice keeps its earlier value.
            var maxPrice = TryParseAmount(customerRequirement.contractConditionsInfo?.maxPriceInfo?.maxPrice);

            // An empty description does not erase one set earlier.
            if (!customerRequirement.purchaseObjectDescription.IsNullOrEmpty())
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ОписаниеТРУ = customerRequirement.purchaseObjectDescription;
            
            if (maxPrice.HasValue)
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = maxPrice.Value;

            // Only a percentage advance is read, and setting it also fixes the unit to percents so
            // the two fields stay consistent.
            if (customerRequirement.contractConditionsInfo?.advancePaymentSum?.sumInPercents != null)
            {
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal)customerRequirement.contractConditionsInfo.advancePaymentSum.sumInPercents;
                mergeIn.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
            }
        }

        private void MergeEOKContractConditions(Закупка mergeIn,
            customerRequirementTypeContractConditionsInfo contractConditionsInfo)
        {
            if (contractConditionsInfo == null)
                return;

            MergeDeliveryPlace(mergeIn, contractConditionsInfo.deliveryPlacesInfo);
            mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки = contractConditionsInfo.deliveryTerm;

            // An explicit payment plan takes priority; BOInfo is used for plans only when that
            // plan is absent, but its obligation date and number are still copied below either
            // way.
            if (contractConditionsInfo.contractExecutionPaymentPlan != null)
                MergeПланыОплатИзContractExecutionPaymentPlan(mergeIn, contractConditionsInfo.contractExecutionPaymentPlan);
            else
                MergeПланыОплатИзBOInfoType(mergeIn, contractConditionsInfo.BOInfo);

            MergeИнформацияОбОбязательствах(mergeIn, contractConditionsInfo.BOInfo);
            MergeИнформацияОбИнтеграции(mergeIn, contractConditionsInfo.PlanInfo, contractConditionsInfo.purchaseCode);
        }

        private void MergeПланыОплатИзContractExecutionPaymentPlan(Закупка mergeIn,
            customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
        {
            var exSpecPlanirovanieZakupki = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
            if (exSpecPlanirovanieZakupki.ExplicitSpecifiedПланыОплаты == null)
                exSpecPlanirovanieZakupki.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();

            // The list is cleared before filling, so repeated merges rebuild the plans instead of
            // adding to them; if no branch below applies, the purchase ends with no plans.
            exSpecPlanirovanieZakupki.ExplicitSpecifiedПланыОплаты.Clear();

            // A null anywhere in the chain makes the comparison false, so the flag is true only
            // when at least one target article is listed.
            exSpecPlanirovanieZakupki.ВНацПроект = contractExecutionPaymentPlan?.targetArticlesInfo?.targetArticleInfo?.Length > 0;

            ИсточникФинансирования иф;
            int? currentYear;
            var currentYearString = contractExecutionPaymentPlan?.financingSourcesInfo?.financingSource;
            // When the financing source text is present, one ИсточникФинансирования marked as
            // federal budget is shared by every plan created below, and the source's currentYear
            // is kept. Otherwise both the source and the year stay null.
            if (!string.IsNullOrEmpty(currentYearString))
            {
                иф = new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource);
                currentYear = contractExecutionPaymentPlan.financingSourcesInfo.currentYear;
                иф.ВидБюджета = ВидБюджета.ФедеральныйБюджет;
            }
            else
            {
                иф = null;
                currentYear = null;
            }


            // Sources are tried in order: per-KBK budget financings, then KVR info, falling back
            // to the clock's year when no year was given, then a plan without a KBK, which needs
            // the year from the financing source.
            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null &&
                contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
                MergeBudgetFinancingsToПланОплаты(exSpecPlanirovanieZakupki.ExplicitSpecifiedПланыОплаты,
                    contractExecutionPaymentPlan.budgetFinancings, иф);
            else if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null &&
                contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any())
                MergeKvrsInfoToПланыОплаты(exSpecPlanirovanieZakupki.ExplicitSpecifiedПланыОплаты,
                    contractExecutionPaymentPlan.KVRsInfo,
                    иф,
                    contractExecutionPaymentPlan.targetArticlesInfo,
                    currentYear ?? DateTime.Now.Year
                    );
            else if (currentYear.HasValue)
                MergeБезКбкПланОплаты(exSpecPlanirovanieZakupki.ExplicitSpecifiedПланыОплаты,
                    currentYear.Value,
                    contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, иф);
        }



        /// <summary>
        /// Spreads the four yearly sums over consecutive years: for year Y, current goes to Y,
        /// first to Y+1, second to Y+2 and the subsequent-years sum to Y+3. The same КБК instance
        /// is shared by all resulting plans.
        /// </summary>
        private void MergeБезКбкПланОплаты(ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты, int currentYear,
            financeResourcesType1 financeInfo, ИсточникФинансирования иф)
        {
            var кбк = new КБК("00000000000000000000") { ТипКБК = ТипКБК.После2016 };

            AddYearToПланыОплаты(кбк,
                financeInfo.currentYear,
                currentYear,
                explicitSpecifiedПланыОплаты, иф);

            AddYearToПланыОплаты(кбк,
                financeInfo.firstYear,
                currentYear + 1,
                explicitSpecifiedПланыОплаты, иф);

            AddYearToПланыОплаты(кбк,
                financeInfo.secondYear,
                currentYear + 2,
                explicitSpecifiedПланыОплаты, иф);

            AddYearToПланыОплаты(кбк,
                financeInfo.subsecYears,
                currentYear + 3,
                explicitSpecifiedПланыОплаты, иф);
        }

        private void AddYearToПланыОплаты(КБК кбк, string summ, int year,
            ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты,
            ИсточникФинансирования иф, ЭтапИсполненияЗакупки этап = null)
        {
            // An empty or unparseable sum becomes null, and GetValueOrDefault turns null into 0,
            // so both are skipped along with real zeros. rub.Value is safe because a non-zero
            // default implies a value. For example, "0" adds nothing, while a sum of 100 adds one
            // plan for that year with a single limit element of 100. Without a stage, ЭтапCode
            // stays null.
            var rub = summ.ToDecimalNull();
            if (rub.GetValueOrDefault() != 0) //Значения с НУЛЕВОЙ суммой проигнорировать.
                explicitSpecifiedПланыОплаты.Add(new ПланОплатыЗакупки(year, кбк, иф)
                {
                    ЭтапCode = этап?.ToCode()
                }.AddЭлементЛимита(rub.Value));
        }


        private void MergeBudgetFinancingsToПланОплаты(ICollection<ПланОплатыЗакупки> explicitSpecifiedПланыОплаты, BOBudgetFinancingsType budgetFinancings,
            ИсточникФинансирования иф)
        {
            if (budgetFinancings?.budgetFinancing == null)
                return;

            var currentYear = budgetFinancings.currentYear;
            // The local function binds the list, the financing source and the base year, so each
            // call only needs a KBK, a sum and a shift from 0 to 3.
            void AddYear(КБК кбк, string summ, int yearShift) => AddYearToПланыОплаты(кбк, summ, yearShift + currentYear, explicitSpecifiedПланыОплаты, иф);

            // Each budget row gets its own КБК and up to four plans. For example, two rows that
            // each have non-zero current and first-year sums produce four plans.
            foreach (var движениеСредств in budgetFinancings.budgetFinancing)
            {
                var кбк = new КБК(движениеСредств.KBKCode){ ТипКБК = ТипКБК.После2016 };
                AddYear(кбк, движениеСредств.KBKYearsInfo.currentYear, 0);
                AddYear(кбк, движениеСредств.KBKYearsInfo.firstYear, 1);
                AddYear(кбк, движениеСредств.KBKYearsInfo.secondYear, 2);
                AddYear(кбк, движениеСредств.KBKYearsInfo.subsecYears, 3);
            }
        }

        private void ParseAllCharacteristicsИзвещенияEp(СпецификацияЗакупки спецификацияЗакупки,
    purchaseObjectsTypePurchaseObject purchaseObject)
        {
            var item = purchaseObject.Item as purchaseObjectsTypePurchaseObjectKTRU;
            // Characteristics are replaced only for a КТРУ specification whose item is a KTRU
            // object with characteristics; in every other case the specification keeps its
            // existing list.
            if (спецификацияЗакупки.КлассификаторКода == КлассификаторКода.КТРУ)
            {
                if (item?.characteristics != null)
                {
                    var хар = GetEpRefCharacteristics(item.characteristics.characteristicsUsingReferenceInfo).ToList();
                    // Reference-based characteristics come first and text-form ones follow, so the
                    // stored list keeps that order.
                    хар.AddRange(GetEpManualCharacteristicsЗакупки(item.characteristics.characteristicsUsingTextForm));
                    спецификацияЗакупки.Характеристики = хар.ToList();
                    спецификацияЗакупки.ОбоснованиеТекстовыхХарактеристик = item.characteristics.addCharacteristicInfoReason;
                }
            }
        }

        private ICollection<ХарактеристикаОбъектаЗакупки> GetEpRefCharacteristics(
            refKTRUCharacteristicWithSidsType[] arr)
        {
            var retval = new List<ХарактеристикаОбъектаЗакупки>();
            if (!arr.WithEnumerable().Any())
                return retval;
            // Order is a 1-based position in the source array: the first characteristic gets 1,
            // the second 2, and so on.
            var i = 1;
            foreach (var загзвестич in arr)
            {
                var handmadeChar = new ХарактеристикаОбъектаЗакупки
                {
                    Code = загзвестич.code,
                    Наименование = загзвестич.name,
                    НаименованиеКакНаFtp = загзвестич.name,
                    Тип = загзвестич.type == ktruCharacteristicTypeType.ByReferenceBook
                        ? ТипХарактеристикиКачественнаяКоличественная.Качественная
                        : ТипХарактеристикиКачественнаяКоличественная.Количественная,
                    Order = i
                };

                // When kind is not specified, Вид keeps its default; an unknown kind value clears
                // it to null.
                if (загзвестич.kindSpecified)
                {
                    switch (загзвестич.kind)
                    {
                        case ktruCharacteristicKindType.Item1:
                            handmadeChar.Вид = ВидИзмененияХарактеристики.Неизменяемая;
                            break;
                        case ktruCharacteristicKindType.Item2:
                            handmadeChar.Вид = ВидИзмененияХарактеристики.GettingFromCatalog;
                            break;
                        case ktruCharacteristicKindType.Item3:
                            handmadeChar.Вид = ВидИзмененияХарактеристики.GettingFromGisGMPCatalog;
                            break;
                        default:
                            handmadeChar.Вид = null;
                            break;
                    }
                }

                EpParseCharacteristicValues(handmadeChar, загзвестич.values);
                // The filling instruction lives on either of two generated subclasses. Any other
                // runtime type logs a warning, but the characteristic is still added without an
                // instruction.
                if (загзвестич is purchaseObjects2020TypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo purchaseObjects2020TypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo)                {
                        LoadИнструкцияХарактеристики(handmadeChar, purchaseObjects2020TypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo
                            .characteristicsFillingInstruction);
                }
                else if (загзвестич is purchaseObjectsTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo purchaseObjectsTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo)
                {
                    LoadИнструкцияХарактеристики(handmadeChar, purchaseObjectsTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo
                        .characteristicsFillingInstruction);
                }
                else
                {
                    Warn("Ошибка загрузки характеристики");
                }
                retval.Add(handmadeChar);
                i++;
            }

            return retval;
        }

        private void LoadИнструкцияХарактеристики(ХарактеристикаОбъектаЗакупки хар, characteristicsFillingInstructionsRef characteristicsFillingInstruction)
        {
            // A missing instruction or an empty code leaves Инструкция unchanged; otherwise the
            // code is mapped to the domain enum.
            if (string.IsNullOrEmpty(characteristicsFillingInstruction?.code))
                return;

            хар.Инструкция =
                characteristicsFillingInstruction.code.MapEisCode<ИнструкцияХарактеристики>();
        }
    }
}
