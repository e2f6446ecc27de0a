/*
 * Translates parts of a 44-FZ EIS notification model into domain purchase objects: drug purchase
 * objects become a drug container plus specification fields, and customer requirements become the
 * purchase's planning data. LoadЛекарственныйПрепарат chooses between a single reference drug and
 * an interchangeability group, builds entries through ParseReferenceForm or
 * ParseReferenceFormInterchange, which share FillЛекарственныйПрепарат4Закупка, and copies OKPD
 * and unit of measure from the basic drug into the specification. The customer-requirement merges
 * run from the chosen requirement down to contract conditions and payment plans, writing into the
 * purchase's explicit planning object. Dosages and OKEI codes are resolved through the shared
 * _единицаИзмеренияЛекарстваHelper.
 */
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.Scheme.Fz44;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Mirivex.Clr;
using BudgetLevelCode = Mirivex.Domain.Standard_1_2.ВидБюджета;


namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds the drug container for one purchase object and fills the specification from
        /// whichever drug is the basic one. If the XML has neither a single drug nor an interchange
        /// form, it logs a warning and returns the empty container before the packaging, ЖНВЛП and
        /// narcotic flags are applied.
        /// </summary>
        public ЛекарственныйПрепаратContainer4Извещение LoadЛекарственныйПрепарат(СпецификацияЗакупки спецификацияЗакупки, purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfo drugPurchaseObjectInfo)
        {
            var memRoot = drugPurchaseObjectInfo?.objectInfoUsingReferenceInfo?.drugsInfo?.Item as purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo;
            var форма = drugPurchaseObjectInfo.objectInfoUsingReferenceInfo?.drugsInfo?.Item as
                purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInterchangeInfo;


            var lp = new ЛекарственныйПрепаратContainer4Извещение();

            // Single-drug case: that drug is the main one, and it alone supplies the
            // specification's OKPD and unit.
            if (memRoot != null)
            {
                lp.ЛекарственныйПрепарат = ParseReferenceForm(memRoot);
                FillСпецификацияЗакупкиFromBasicDrug(спецификацияЗакупки, memRoot);
            }
            else if (форма != null)
            {
                // Each interchange entry flagged as basic becomes the main drug and feeds the
                // specification; if several are flagged, the later one overwrites the earlier.
                // Every other entry is wrapped as an additional delivery variant. A missing drug
                // list yields an empty loop.
                foreach (var drugInterchangeReferenceInfoEztTypeDrugInfo in форма.drugInterchangeReferenceInfo?.drugInfo ?? Enumerable.Empty<drugInterchangeReferenceInfoEZTTypeDrugInfo>())
                {
                    var result = ParseReferenceFormInterchange(drugInterchangeReferenceInfoEztTypeDrugInfo, out bool основнойВариантПоставки);
                    if (основнойВариантПоставки)
                    {
                        lp.ЛекарственныйПрепарат = result;
                        FillСпецификацияЗакупкиFromBasicDrug(спецификацияЗакупки, drugInterchangeReferenceInfoEztTypeDrugInfo.drugInfoUsingReferenceInfo);
                    }
                    else
                    {
                        var объект = new ЛекарственныйПрепарат4ЗакупкаДопВариант(result);
                        lp.ДополнительныеВариантыПоставки.Add(объект);
                    }
                }

                // Group data is copied only when the group element exists; unit name and OKEI code
                // both come from groupOKEI.
                if (форма.drugInterchangeReferenceInfo?.interchangeGroupInfo != null)
                {
                    lp.ГруппаВзаимозаменяемости = new ГруппаВзаимозаменяемости();
                    lp.ГруппаВзаимозаменяемости.GroupCode = форма.drugInterchangeReferenceInfo.interchangeGroupInfo.groupCode;
                    lp.ГруппаВзаимозаменяемости.GroupName = форма.drugInterchangeReferenceInfo.interchangeGroupInfo.groupName;
                    lp.ГруппаВзаимозаменяемости.MeasurementsUnit = форма.drugInterchangeReferenceInfo.interchangeGroupInfo.groupOKEI.name;
                    lp.ГруппаВзаимозаменяемости.ЕдиницаИзмеренияДозировкиКодОКЕИ = форма.drugInterchangeReferenceInfo.interchangeGroupInfo.groupOKEI.OKEI.code;
                }
            }
            else
            {
                Warn("Не обнаружено информации о лекарственном препарате");
                return lp;
            }

            // The flag depends only on whether the mustSpecifyDrugPackage element is present, so
            // it can be true while the reason stays null.
            var потребует = drugPurchaseObjectInfo.objectInfoUsingReferenceInfo?.mustSpecifyDrugPackage;
            lp.ОбоснованиеСведенийОбУпаковке = потребует?.specifyDrugPackageReason;
            lp.НеобходимоУказатьСведенияОбУпаковке = потребует != null;

            // The ЖНВЛП value is pushed to the main drug and to every additional variant, but only
            // when the XML marks it as specified. Otherwise the defaults are kept.
            if (drugPurchaseObjectInfo.isZNVLPSpecified)
            {
                lp.ЛекарственныйПрепарат.ЯвляетсяЖНВЛП = drugPurchaseObjectInfo.isZNVLP;
                foreach (var допВариант in lp.ДополнительныеВариантыПоставки)
                {
                    допВариант.ЯвляетсяЖНВЛП = drugPurchaseObjectInfo.isZNVLP;
                }
            }

            // Unlike ЖНВЛП, the narcotic flag is set on the main drug only, not on the variants.
            if (drugPurchaseObjectInfo.isNarcoticSpecified)
            {
                lp.ЛекарственныйПрепарат.ЯвляетсяНаркотическим = drugPurchaseObjectInfo.isNarcotic;
            }

            return lp;
        }



        /// <summary>
        /// основная форма
        /// </summary>
        ЛекарственныйПрепарат4Закупка ParseReferenceForm(
            purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo drugInfo)
        {
            // Common fields come from the shared filler. Quantity is assigned only when the XML
            // marks it as specified, so an absent quantity keeps the object's default.
            var lp = new ЛекарственныйПрепарат4Закупка();
            FillЛекарственныйПрепарат4Закупка(lp, drugInfo);

            if (drugInfo.drugQuantitySpecified)
            {
                lp.Количество = drugInfo.drugQuantity;
            }

            return lp;
        }


        /// <summary>
        /// форма взаимозаменяемости
        /// </summary>
        ЛекарственныйПрепарат4Закупка ParseReferenceFormInterchange(
            drugInterchangeReferenceInfoEZTTypeDrugInfo interchangeReferenceInfoDrugInfo, out bool основнойВариантПоставки
        )
        {
            // Fills the same common fields as the single form. Quantity and multiplier are read
            // from the interchange wrapper, while the basic-variant flag comes from the nested
            // drug info.
            var lp = new ЛекарственныйПрепарат4Закупка();

            var drugInfo = interchangeReferenceInfoDrugInfo.drugInfoUsingReferenceInfo;
            FillЛекарственныйПрепарат4Закупка(lp, drugInfo);

            if (interchangeReferenceInfoDrugInfo.drugQuantitySpecified)
            {
                lp.Количество = interchangeReferenceInfoDrugInfo.drugQuantity;
            }

            if (interchangeReferenceInfoDrugInfo.quantityMultiplierSpecified)
            {
                lp.КоэффициентКратности = interchangeReferenceInfoDrugInfo.quantityMultiplier;
            }

            // An unspecified basicUnit counts as not basic. For example, basicUnitSpecified=false
            // with basicUnit=true still gives false, and the drug goes to the additional variants.
            основнойВариантПоставки = drugInfo.basicUnitSpecified ? drugInfo.basicUnit : false;

            return lp;
        }

        /// <summary>
        /// Copies the identification, dosage and packaging fields shared by both forms; the dosage
        /// string is handed to the helper, which writes into the drug itself.
        /// </summary>
        void FillЛекарственныйПрепарат4Закупка(
            ЛекарственныйПрепарат4Закупка лекарство, drugInfoType drugInfo)
        {
            var 	dosageInfo = drugInfo.dosageInfo;
            _единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарство, dosageInfo?.dosageGRLSValue);
            // Trade name and its external code are both taken from the first trade entry with a
            // non-blank name, so they always belong to the same entry. Both are null when there is
            // no such entry.
            лекарство.ТорговоеНаименование = drugInfo.tradeInfo?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.tradeName))?.tradeName;
            лекарство.ВнешнийКодТН = drugInfo.tradeInfo?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.tradeName))?.positionTradeNameExternalCode;
            лекарство.ВнешнийКодМНН = drugInfo.MNNInfo?.MNNExternalCode;
            лекарство.НаименованиеМНН = drugInfo.MNNInfo?.MNNName;
            лекарство.ЛекарственнаяФорма = drugInfo.medicamentalFormInfo?.medicamentalFormName;
            // When packaging info or a count is absent, GetValueOrDefault leaves the type's
            // default instead of null.
            лекарство.КолвоУпаковкиПервичное = drugInfo.packagingInfo.WithStruct(x=> x.packaging1Quantity).GetValueOrDefault();
            лекарство.КолвоУпаковкиВторичное = drugInfo.packagingInfo.WithStruct(x => x.packaging2Quantity).GetValueOrDefault();

            // Sid is copied only when flagged as specified, while ExternalSid is copied as is,
            // null included.
            if (drugInfo.sidSpecified)
            {
                лекарство.Sid = drugInfo.sid;
            }

            лекарство.ExternalSid = drugInfo.externalSid;
        }






        /// <summary>
        /// Sets OKPD and purchase unit from the basic drug. The unit is tried in this order:
        /// manualUserOKEI code, then dosageUserOKEI code, then parsing the GRLS dosage string. For
        /// each code the helper's name wins over the XML name. Example: manualUserOKEI missing and
        /// dosageUserOKEI code resolvable gives a unit built from that code and its looked-up name.
        /// </summary>
        void FillСпецификацияЗакупкиFromBasicDrug(СпецификацияЗакупки спецификацияЗакупки, drugInfoType drugInfo)
        {
            спецификацияЗакупки.ОКПД = drugInfo.OKPD2?.OKPDCode;
            // A missing OKPD code is replaced by a fixed default, so ОКПД is never null after this
            // method.
            спецификацияЗакупки.ОКПД = спецификацияЗакупки.ОКПД ?? "21";
            var единицаИзмеренияЗакупкиКОД = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI.With(x => x.code));
            var единицаИзмеренияЗакупкиНаименование2 = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЗакупкиКОД);
            var единицаИзмеренияЗакупкиНаименование = string.IsNullOrEmpty(единицаИзмеренияЗакупкиНаименование2) ? drugInfo.manualUserOKEI.With(x => x.name) : единицаИзмеренияЗакупкиНаименование2;

            // Falls back to the dosage unit only when the manual unit yielded no integer code; the
            // name is recomputed to stay paired with the new code.
            if (!единицаИзмеренияЗакупкиКОД.HasValue)
            {
                единицаИзмеренияЗакупкиКОД = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.dosageInfo.With(x => x.dosageUserOKEI).With(x=> x.code));
                единицаИзмеренияЗакупкиНаименование2 = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЗакупкиКОД);
                единицаИзмеренияЗакупкиНаименование = string.IsNullOrEmpty(единицаИзмеренияЗакупкиНаименование2) ? drugInfo.dosageInfo.With(x => x.dosageUserOKEI).With(x => x.name) : единицаИзмеренияЗакупкиНаименование2;
            }

            // With no code from either source, the unit is parsed from the dosage text, and
            // neither looked-up name is used.
            спецификацияЗакупки.ЕдиницаИзмерения = единицаИзмеренияЗакупкиКОД == null
                ? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(drugInfo.dosageInfo?.dosageGRLSValue)
                : new Domain.ReadonlyСправочники.ЕдиницаИзмерения(единицаИзмеренияЗакупкиКОД, единицаИзмеренияЗакупкиНаименование);
        }

        /// <summary>
        /// The standard contract number is overwritten even when conditions are null, which sets it
        /// to null; a delivery place is added only when present.
        /// </summary>
        void MergeContractConditions(Закупка mergeIn, notificationEZT2020TypeNotificationInfoContractConditionsInfo conditions)
        {
            mergeIn.НомерТиповогоКонтракта = conditions?.standardContractNumber;
            MergeEZTDeliveryPlace(mergeIn, conditions?.deliveryPlaceInfo);
        }

        void MergeEZTDeliveryPlace(Закупка закупка, notificationEZT2020TypeNotificationInfoContractConditionsInfoDeliveryPlaceInfo deliveryPlacesInfo)
        {
            // A missing delivery place leaves the purchase untouched; otherwise one entry is
            // appended, creating the planning object first if needed.
            if (deliveryPlacesInfo != null)
            {
                var msp = new МестоПоставкиИКодКладр()
                {
                    МестоПоставки = deliveryPlacesInfo.deliveryPlace,
                    КодКладр = deliveryPlacesInfo.OKTMO?.code,
                    GALLAVOGuid = deliveryPlacesInfo.GALLAVOInfo?.GALLAVOGuid,
                    GALLAVOAddress = deliveryPlacesInfo.GALLAVOInfo?.GALLAVOAddress
                };

                закупка.EnsureExplicitSpecifiedПланированиеЗакупки().AddМестоПоставкиИКодКладр(msp);
            }
        }


        /// <summary>
        /// Chooses the requirement whose customer registry number matches the purchase's customer,
        /// falling back to the first element. An empty array yields null, which the next method
        /// ignores.
        /// </summary>
        void MergeCustomerRequirementsEZT2020(Закупка mergeIn, customerRequirementEZT2020Type[] customerRequirementsInfo)
        {
            if (customerRequirementsInfo == null)
            {
                return;
            }

            var customerRequirement = customerRequirementsInfo
                .FirstOrDefault(x => x.customer.regNum == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
                ?? customerRequirementsInfo.FirstOrDefault();

            MergeEZT2020CustomerRequirement(mergeIn, customerRequirement);
        }




        /// <summary>
        /// Contract conditions are merged first; each later block writes only when its XML element
        /// exists, so absent elements keep existing values. These writes read
        /// ExplicitSpecifiedПланированиеЗакупки directly and expect it to exist already.
        /// </summary>
        void MergeEZT2020CustomerRequirement(Закупка закупка, customerRequirementEZT2020Type customerRequirement)
        {
            if (customerRequirement == null)
            {
                return;
            }

            MergeEZT2020ContractConditions(закупка, customerRequirement.contractConditionsInfo);

            if (customerRequirement.contractGuarantee != null)
            {
                закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта = GetОбеспечениеЗакупки(закупка.Заказчик, customerRequirement.contractGuarantee, true);
            }
            // The maximum price is stored only when TryParseAmount returns a value, so unparsable
            // or missing text keeps the previous price.
            var maxPrice = TryParseAmount(customerRequirement.contractConditionsInfo?.maxPriceInfo?.maxPrice);
            
            if (maxPrice.HasValue)
            {
	            закупка.ExplicitSpecifiedПланированиеЗакупки.XmlCustomerMaxPrice = maxPrice.Value;
            }

			if (customerRequirement.warrantyInfo != null)
            {
	            закупка.ExplicitSpecifiedПланированиеЗакупки.ТребованияКГарантииКачества = GetГарантияКачества(customerRequirement.warrantyInfo);
            }

            if (customerRequirement.provisionWarranty != null)
            {
	            закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества = GetОбеспечениеЗакупки(закупка.Заказчик, customerRequirement.provisionWarranty, false);
            }
            if (customerRequirement.bankSupportContractRequiredInfo != null)
            {
	            закупка.ExplicitSpecifiedПланированиеЗакупки.БанкКазначСопровождениеКонтракта = GetБанкКазначСопровождениеКонтракта(customerRequirement.bankSupportContractRequiredInfo);
            }

			// An advance is recorded only for a percentage above zero, in percent units; null or
			// zero leaves the current advance unchanged.
			if (customerRequirement.contractConditionsInfo?.advancePaymentSum?.sumInPercents > 0)
            {
	            закупка.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса = (decimal)customerRequirement.contractConditionsInfo.advancePaymentSum.sumInPercents;
	            закупка.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса = Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Проценты;
			}
        }

        /// <summary>
        /// Null conditions skip every step here, including payment plans, obligations and
        /// integration data.
        /// </summary>
        private void MergeEZT2020ContractConditions(Закупка mergeIn, customerRequirementEZT2020TypeContractConditionsInfo contractConditionsInfo)
        {
	        if (contractConditionsInfo == null)
	        {
		        return;
	        }

			// Delivery time is overwritten every time: "30" gives 30, while non-numeric or missing
			// text gives null.
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставкиВДнях = int.TryParse(contractConditionsInfo.deliveryTime, out var deliveryTime) ? (int?)deliveryTime : null;
			if (contractConditionsInfo.contractExecutionPaymentPlan != null)
			{
                MergeПланыОплатИзContractExecutionPaymentPlanEZT2020(mergeIn, contractConditionsInfo.contractExecutionPaymentPlan);
			}
			MergeИнформацияОбОбязательствах(mergeIn, contractConditionsInfo.BOInfo);
			MergeИнформацияОбИнтеграции(mergeIn, contractConditionsInfo.tenderPlan2020Info, contractConditionsInfo.IKZInfo?.purchaseCode);
            // The one-sided rejection text is copied unconditionally, creating the planning and
            // procedure objects if needed; the article 95 flag is written only when specified.
            mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки().ИнфОВозможностиОдностороннегоОтказа = contractConditionsInfo.oneSideRejection;

            if (contractConditionsInfo.isOneSideRejectionSt95Specified)
            {
                mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().NewВозможностьОдностороннегоОтказа = contractConditionsInfo.isOneSideRejectionSt95;
            }
		}

        /// <summary>
        /// Rebuilds the purchase's payment plans from the execution plan. Terms and stages are
        /// merged before the list is cleared, so the clear affects only the payment-plan list. The
        /// list is then refilled from exactly one source, chosen by priority.
        /// </summary>
        void MergeПланыОплатИзContractExecutionPaymentPlanEZT2020(Закупка mergeIn, customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan)
		{
			var mem = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();

			MergeRelativeAndNotRelativeTermsType(mem, contractExecutionPaymentPlan.contractExecutionTermsInfo);

	        MergestagesInfoTypeStageInfos(mem, contractExecutionPaymentPlan.stagesInfo);

            if (mem.ExplicitSpecifiedПланыОплаты == null)
            {
                mem.ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>();
            }

            mem.ExplicitSpecifiedПланыОплаты.Clear();
            // National-project flag is true when the plan's own target articles are non-empty or
            // any stage's non-budget financing lists target articles.
            mem.ВНацПроект = contractExecutionPaymentPlan.targetArticlesInfo?.targetArticleInfo?.Length > 0 || contractExecutionPaymentPlan?.stagesInfo?.Any(c => c?.nonbudgetFinancingInfo?.targetArticlesInfo?.targetArticleInfo?.Length > 0) == true;
            // Funding source is the free-text financingSource with an unspecified budget level
            // when present; otherwise the budget name with its mapped level; otherwise null.
            var источникФинансирования = !string.IsNullOrEmpty(contractExecutionPaymentPlan.financingSourcesInfo?.financingSource)
                ? new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.financingSource) {ВидБюджета = BudgetLevelCode.НеУказан}
                : contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo != null
                    ? new ИсточникФинансирования(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetInfo?.name)
                    {
                        ВидБюджета = ВидБюджетаКодMapper.Get(contractExecutionPaymentPlan.financingSourcesInfo.budgetFinancingsInfo.budgetLevel)
                    }
                    : null;

            var year = contractExecutionPaymentPlan.financingSourcesInfo?.currentYear;

            // NonbudgetSource is set to true only when there is no budget block but a non-budget
            // block exists. It is never reset to false here.
            if (contractExecutionPaymentPlan.financingSourcesInfo?.budgetFinancingsInfo == null)
            {
                if (contractExecutionPaymentPlan.financingSourcesInfo?.nonbudgetFinancingsInfo != null)
                {
                    mem.NonbudgetSource = true;
                }
            }

            // Priority: explicit budget financings, then KVR rows, then stages, then a year-only
            // plan. KVR and stage plans use the current calendar year when currentYear is absent.
            if (contractExecutionPaymentPlan?.budgetFinancings?.budgetFinancing != null && contractExecutionPaymentPlan.budgetFinancings.budgetFinancing.Any())
            {
                MergeBudgetFinancingsToПланОплаты(mem.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.budgetFinancings, источникФинансирования);
            }
            else if (contractExecutionPaymentPlan?.KVRsInfo?.KVRInfo != null && contractExecutionPaymentPlan.KVRsInfo.KVRInfo.Any())
            {
                MergeKvrsInfoToПланыОплаты(mem.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.KVRsInfo, источникФинансирования, contractExecutionPaymentPlan.targetArticlesInfo, year ?? DateTime.Now.Year);
            }

            else if (contractExecutionPaymentPlan.stagesInfo != null && contractExecutionPaymentPlan.stagesInfo.Length > 0)
			{
				MergeПланыОплатыFromStagesInfoTypeStageInfo(mem.ExplicitSpecifiedПланыОплаты, contractExecutionPaymentPlan.stagesInfo, источникФинансирования, year ?? DateTime.Now.Year);
			}
            else if (year.HasValue)
            {
                // Reached only when currentYear has a value, which implies financingSourcesInfo is
                // non-null; without a year and without any other source, the list stays empty.
                MergeБезКбкПланОплаты(mem.ExplicitSpecifiedПланыОплаты, year.Value, contractExecutionPaymentPlan.financingSourcesInfo.financeInfo, источникФинансирования);
            }
		}



	}
}
