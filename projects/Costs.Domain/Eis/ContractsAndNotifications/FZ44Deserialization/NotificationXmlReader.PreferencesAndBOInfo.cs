/*
 * Maps parts of a 44-FZ notification onto domain purchase objects: preference and requirement
 * codes, purchase method, the application submission window, application security, budget
 * obligations with payment plans, and drug purchase positions. The merge methods write into the
 * given Закупка or one of its parts, and most of them return without changes when their input is
 * null. Requirement and preference entries are each turned into infos by ПреференцииКодООСMap and
 * applied by ПреференцииИТребованияEnumMapper in array order. Payment plans come from a lazy
 * iterator, and the result is assigned only when that iterator yields at least one plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Eis.Scheme;
using Costs.Domain;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex;
using Mirivex.Clr;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization {
	public partial class NotificationXmlReader : Fz44XmlReader {

		//Преференции и Ограничения
		private void MergeRequirements(Закупка mergeIn, requirementWithAddReqsType[] requirementTypes) {
			if (requirementTypes == null) {
				return;
			}
			// When the planning part has no preferences object, nothing is merged, and no such
			// object is created here.
			var preferencesAndRequirements = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ПреференцииИТребования;
			if (preferencesAndRequirements == null) {
				return;
			}
			foreach (var requirement in requirementTypes) {
				// Null entries in the array are skipped inside MergeRequirement, so one empty
				// element does not stop the remaining ones.
				MergeRequirement(preferencesAndRequirements, requirement);
			}
		}

		private void MergeRequirement(ПреференцииИТребования mergeIn, requirementWithAddReqsType requirementType) {
			if (requirementType == null) {
				return;
			}
			// Both overloads differ only in the XML type passed to the map; a null result means
			// the code gave no mapping and the preferences are left as they were.
			var preferenceOrRequirementInfos = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(requirementType);
			if (preferenceOrRequirementInfos == null) {
				return;
			}
			// Each entry's infos are applied in a separate Set call, so later entries are applied
			// on top of earlier ones.
			ПреференцииИТребованияEnumMapper.Set(mergeIn, preferenceOrRequirementInfos.AsEnumerable().ToList());
		}

		private void MergeRequirement(ПреференцииИТребования mergeIn, requirement2020WithAddReqsType requirementType) {
			if (requirementType == null) {
				return;
			}
			var preferenceOrRequirementInfos = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(requirementType);
			if (preferenceOrRequirementInfos == null) {
				return;
			}
			ПреференцииИТребованияEnumMapper.Set(mergeIn, preferenceOrRequirementInfos.AsEnumerable().ToList());
		}

		private void MergePreferenses(Закупка mergeIn, preferenseType[] preferenseTypes) {
			if (preferenseTypes == null) {
				return;
			}
			// As with requirements, a missing preferences object makes the whole merge a no-op.
			var prefAndReqirement = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().ПреференцииИТребования;
			if (prefAndReqirement == null) {
				return;
			}
			foreach (var preferenseType in preferenseTypes) {
				MergePreference(prefAndReqirement, preferenseType);
			}
		}

		private void MergePreference(ПреференцииИТребования mergeIn, preferenseType preferenseType) {
			if (preferenseType == null) {
				return;
			}
			// Preferences go through the same map and mapper as requirements and share one target
			// object.
			var perferenceOrRequirementInfos = ПреференцииКодООСMap.GetPreferenceOrRequirementInfo(preferenseType);
			if (perferenceOrRequirementInfos == null) {
				return;
			}
			ПреференцииИТребованияEnumMapper.Set(mergeIn, perferenceOrRequirementInfos.AsEnumerable().ToList());
		}

		//Способ закупки
		private void MergeСпособЗакупки(Закупка mergeIn, placingWayRef placingWay) {
			// A missing code leaves the current purchase method unchanged.
			if (placingWay != null && placingWay.code != null) {
				var code = placingWay.code;
				// Only permanent methods with a non-empty comma-separated EIS code list are
				// searched, and the first one whose codes contain the notification code wins, so
				// list order decides between duplicates.
				var спOtherOrNull =
					всеСпособыЗакупкиProvider()
						.Where(x => x.Перманентный && !string.IsNullOrEmpty(x.КодыВЕисЧерезЗапятую))
						.FirstOrDefault(x => x.GetВсеКодыВЕис().Contains(code));
				if (спOtherOrNull != null) {
					mergeIn.СпособЗакупки = спOtherOrNull;
				}
				else {
					// Unknown codes are warned about and fall back to the permanent 44-FZ method
					// whose placement type is not set; if the provider has no such method,
					// СпособЗакупки becomes null.
					Warn($"Способ закупки {code} не поддерживается");
					mergeIn.СпособЗакупки = всеСпособыЗакупкиProvider().FirstOrDefault(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.НеУказан && x.Перманентный);
				}
			}
		}

		private void MergeПодачаЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, procedureCollectingType collecting) {
			if (collecting == null) {
				return;
			}
			// Both the start and end of the window go through the same conversion with the tzMsk
			// offset, so they stay consistent with each other.
			mergeIn.ДатаВремяНачалаПодачиЗаявокLocal = TimeZoneExtensions.SystemLocalToTZLocalByOffsetFromMsk(collecting.startDT, tzMsk);
			mergeIn.МестоПодачиЗаявок = collecting.place;
			mergeIn.ПорядокПодачиЗаявок = collecting.order;
			mergeIn.ДатаВремяОкончанияПодачиЗаявокLocal = TimeZoneExtensions.SystemLocalToTZLocalByOffsetFromMsk(collecting.endDT, tzMsk);
		}

		private ОбеспечениеЗаявок GetОбеспечениеЗаявок(Заказчик заказчик, paymentInfoType1 paymentInfoType) {
			// paymentInfoType must not be null here, because its amount and procedureInfo are read
			// directly on the next lines.
			var p = GetПлатежныеРеквизиты(paymentInfoType);
			// The security size is always stored in rubles, with the payment details attached.
			var размерОбеспечения = new ОбеспечениеЗакупки(
				ParseAmount(paymentInfoType.amount),
				ТипРазмераОбеспечения.Рубли,
				paymentInfoType.procedureInfo, p
				);
			return new ОбеспечениеЗаявок(размерОбеспечения);
		}

		private ПлатежныеРеквизитыValue GetПлатежныеРеквизиты(paymentInfoType1 paymentInfoType) {
			if (paymentInfoType == null) {
				return null;
			}
			// When paymentInfoType is present, its account must be non-null, because all three
			// values are read from it.
			return new ПлатежныеРеквизитыValue {
				БИК = paymentInfoType.account.bik,
				НомерЛицевогоСчета = paymentInfoType.account.personalAccount,
				НомерРасчетногоСчета = paymentInfoType.account.settlementAccount
			};
		}

		public void MergeИнформацияОбОбязательствах(Закупка mergeIn, BOInfoType boInfo) {
			if (boInfo == null) {
				return;
			}
			// The planning part is accessed without the Ensure call, so it must already exist
			// before this runs.
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаБюджетногоОбязательства = boInfo.BODate;
			mergeIn.ExplicitSpecifiedПланированиеЗакупки.НомерБюджетногоОбязательства = boInfo.BONumber;
		}

		public void MergeПланыОплатИзBOInfoType(Закупка mergeIn, BOInfoType boInfo) {
			var обязательства = boInfo;
			// The publication year is passed only when a publication date is set; without it,
			// nonbudget financing produces no plan.
			var планОплатЗакупок =
				LoadПланОплатыЗакупкиИзБюджетныхОбязательств(
					обязательства,
					mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.HasValue
						? (int?)mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.Value.Year
						: null)
					.ToList();
			// An empty result keeps any payment plans already on the planning part.
			if (планОплатЗакупок.Count > 0) {
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты = планОплатЗакупок;
			}
		}

		/// <summary>
		/// The body runs only when the sequence is enumerated, which happens in the ToList call in
		/// MergeПланыОплатИзBOInfoType.
		/// </summary>
		private IEnumerable<ПланОплатыЗакупки> LoadПланОплатыЗакупкиИзБюджетныхОбязательств(BOInfoType boInfo, int? годПубликацииИзвещения) {
			var budgetFinancings = boInfo?.budgetFinancings;
			if (budgetFinancings != null) {
				var currentYear = budgetFinancings.currentYear;
				// Budget financings without KBKYearsInfo are skipped, and every plan from one
				// financing shares the same КБК instance.
				foreach (var budgetFinancing in budgetFinancings.budgetFinancing.WithEnumerable()) {
					if (budgetFinancing.KBKYearsInfo != null) {
						var кбк = new КБК(budgetFinancing.KBKCode) {
							ТипКБК = ТипКБК.После2016
						};

						// With currentYear Y, the four sums go to Y, Y+1, Y+2 and Y+3; the
						// subsecYears total is booked wholly to Y+3 as a full-year limit.
						decimal? currentYearSum = budgetFinancing.KBKYearsInfo.currentYear.ToDecimalNull();
						// A null or zero sum yields no plan, so a KBK with only current-year money
						// gives one plan instead of four.
						if (currentYearSum != null && currentYearSum != 0) {
							yield return new ПланОплатыЗакупки(currentYear, кбк, null)
								.AddЭлементЛимита(currentYearSum.Value, ЧастьГода.ВесьГод);
						}

						decimal? firstYearSum = budgetFinancing.KBKYearsInfo.firstYear.ToDecimalNull();
						if (firstYearSum != null && firstYearSum != 0) {
							yield return new ПланОплатыЗакупки(currentYear + 1, кбк, null)
								.AddЭлементЛимита(firstYearSum.Value, ЧастьГода.ВесьГод);
						}
						decimal? secondYearSum = budgetFinancing.KBKYearsInfo.secondYear.ToDecimalNull();
						if (secondYearSum != null && secondYearSum != 0) {
							yield return new ПланОплатыЗакупки(currentYear + 2, кбк, null)
								.AddЭлементЛимита(secondYearSum.Value, ЧастьГода.ВесьГод);
						}
						decimal? subsecYearsSum = budgetFinancing.KBKYearsInfo.subsecYears.ToDecimalNull();
						if (subsecYearsSum != null && subsecYearsSum != 0) {
							yield return new ПланОплатыЗакупки(currentYear + 3, кбк, null)
								.AddЭлементЛимита(subsecYearsSum.Value, ЧастьГода.ВесьГод);
						}

					}
				}
			}


			var nonbudgetFinancings = boInfo?.nonbudgetFinancings;
			// Nonbudget money has no year breakdown, so its total becomes one full-year plan in
			// the publication year under the fixed KBK built below.
			if (nonbudgetFinancings != null && годПубликацииИзвещения.HasValue) {
				decimal? totalSum = boInfo.nonbudgetFinancings.totalSum.ToDecimalNull();
				var кбк = new КБК("00000000000000000000") {
					ТипКБК = ТипКБК.После2016
				};
				if (totalSum != null && totalSum != 0) {
					yield return new ПланОплатыЗакупки(годПубликацииИзвещения.Value, кбк, null)
						.AddЭлементЛимита(totalSum.Value, ЧастьГода.ВесьГод);
				}
			}
		}

		private decimal? GetPurchaseQuantityDrugEp(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugPurchaseObject, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка) {
			decimal? purchaseQuantity = null;
			// A missing customer list leaves drugQuantityCustomersInfo null, and the method
			// returns null.
			var drugQuantityCustomersInfo = drugPurchaseObject.drugQuantityCustomersInfo?.drugQuantityCustomerInfo.WithEnumerable();
			if (drugQuantityCustomersInfo != null) {
				// The match is made on the customer's registry number; SingleOrDefault throws if
				// two entries share that number.
				var customerDrugQuantity = drugQuantityCustomersInfo.SingleOrDefault(x => x.customer.regNum == реестровыйНомерВспзЗаказчика);
				if (customerDrugQuantity != null) {
					purchaseQuantity = customerDrugQuantity.quantity;
				}
			}
			return purchaseQuantity;
		}

		/// <summary>
		/// A null return drops the drug position for this customer.
		/// </summary>
		private СпецификацияЗакупки CreateСпецификацияFromPurchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo drugsPurchaseObjectInfo, string реестровыйНомерВспзЗаказчика, bool этоСовместнаяЗакупка, bool невозможноОпределитьКоличество) {
			var drugsUndefinedPurchaseObjectInfo = drugsPurchaseObjectInfo.quantityUndefined;
			var customerDrugQuantitiesUndefinedQuantity = drugsUndefinedPurchaseObjectInfo?.drugPurchaseObjectCustomersInfo?.Where(x => x.customer?.regNum == реестровыйНомерВспзЗаказчика).FirstOrDefault();

			// In a joint purchase, the customer's undefined-quantity entry can mark the position
			// as not purchased, and such a position is skipped.
			if (этоСовместнаяЗакупка && customerDrugQuantitiesUndefinedQuantity != null && !customerDrugQuantitiesUndefinedQuantity.drugPurchaseObjectIsPurchased) {
				return null;
			}

			// The quantity is looked up only when it can be determined, so with the flag set it
			// stays null.
			var purchaseQuantity = !невозможноОпределитьКоличество ? GetPurchaseQuantityDrugEp(drugsPurchaseObjectInfo, реестровыйНомерВспзЗаказчика, этоСовместнаяЗакупка) : null;
			// In a joint purchase, a position with neither a quantity nor an undefined-quantity
			// entry for this customer is not created.
			if (этоСовместнаяЗакупка && purchaseQuantity == null && customerDrugQuantitiesUndefinedQuantity == null && !невозможноОпределитьКоличество) {
				return null;
			}
			var спецификацияЗакупки = new СпецификацияЗакупки();
			if (drugsPurchaseObjectInfo.sidSpecified) {
				спецификацияЗакупки.SID = drugsPurchaseObjectInfo.sid;
			}
			спецификацияЗакупки.ExternalSid = drugsPurchaseObjectInfo.externalSid;


			// When the unit price does not parse, the price from the undefined-quantity block is
			// used, and a null result stays null.
			var pricePerUnit = TryParseAmount(drugsPurchaseObjectInfo.pricePerUnit);
			if (pricePerUnit == null && drugsUndefinedPurchaseObjectInfo != null) {
				pricePerUnit = TryParseAmount(drugsUndefinedPurchaseObjectInfo.price);
			}
			спецификацияЗакупки.ЦенаЗаЕдиницу = pricePerUnit;

			спецификацияЗакупки.ЛекарственныйПрепаратContainer = LoadЛекарственныйПрепарат(спецификацияЗакупки, drugsPurchaseObjectInfo);

			// With no quantity, Сумма is not set here. In a joint purchase the sum is always
			// quantity times unit price, for example 3 × 10 gives 30, or 0 when the price is null.
			// Otherwise positionPrice takes priority.
			if (purchaseQuantity != null) {
				if (этоСовместнаяЗакупка) {
					спецификацияЗакупки.Сумма = (purchaseQuantity.Value * pricePerUnit).GetValueOrDefault();
				}
				else {
					спецификацияЗакупки.Сумма = TryParseAmount(drugsPurchaseObjectInfo.positionPrice) ?? (purchaseQuantity.Value * pricePerUnit).GetValueOrDefault();
				}
			}
			// The quantity is stored only when this customer has no undefined-quantity entry.
			if (customerDrugQuantitiesUndefinedQuantity == null && purchaseQuantity != null) {
				спецификацияЗакупки.Количество = purchaseQuantity.Value;
			}
			спецификацияЗакупки.ТипОбъектаЗакупки = Costs.Domain.Контракты.ТипОбъектаЗакупки.Товар;
			// Restrictions are read last, after the item type is set.
			ReadRestrictions(спецификацияЗакупки, drugsPurchaseObjectInfo.restrictionsInfo);
			return спецификацияЗакупки;
		}

		public ЛекарственныйПрепаратContainer4Извещение LoadЛекарственныйПрепарат(СпецификацияЗакупки спецификацияЗакупки, zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo drugInfo) {
			ЛекарственныйПрепаратContainer4Извещение препаратОтчет;
			// Item holds either a reference-based or a free-text drug description; any other value
			// warns and returns null, so callers must handle a null container.
			if (drugInfo.Item is zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo) {
				препаратОтчет = ParseReferenceInfo(спецификацияЗакупки, (zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo)drugInfo.Item);
			}
			else if (drugInfo.Item is zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm) {
				препаратОтчет = ParseTextInfo(спецификацияЗакупки, (zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm)drugInfo.Item);
			}
			else {
				Warn("Не удалось загрузить информацию о лекарственном препарате");
				return null;
			}

			// The ЖНВЛП flag is copied only when the XML marks it as specified, and it goes to the
			// main drug, if there is one, and to every additional delivery option.
			if (drugInfo.isZNVLPSpecified) {
				if (препаратОтчет.ЛекарственныйПрепарат != null) {
					препаратОтчет.ЛекарственныйПрепарат.ЯвляетсяЖНВЛП = drugInfo.isZNVLP;
				}
				foreach (var дополнительныйВариант in препаратОтчет.ДополнительныеВариантыПоставки) {
					дополнительныйВариант.ЯвляетсяЖНВЛП = drugInfo.isZNVLP;
				}
			}
			return препаратОтчет;
		}
	}
}
