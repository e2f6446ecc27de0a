/*
 * Copies data from deserialized notification schema objects into a Закупка and its planning
 * sub-objects. MergeOK, MergeOKD and MergeOKOU each apply the same sequence: notification-level
 * fields, procedure stages, lots, purchase documentation, then attachments. Each merge step
 * returns early on a null source and reuses an existing target sub-object, creating it only when
 * missing, so fields that are absent from the source keep their earlier values.
 * MergeПланыОплатИзвещения collects payment plans from budget, non-budget and budget-obligation
 * sections into one list. Financing entries whose code cannot be resolved are recorded as warnings
 * in validationResult and dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Costs.Domain.Utilities;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.XMLImport;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class NotificationXmlReader : Fz44XmlReader
	{
		private void MergePurchaseDocumentation(Закупка mergeIn, zfcs_releasePurchaseDocumentationType purchaseDocumentation)
		{
			if (purchaseDocumentation == null)
			{
				return;
			}

			// Reuses the existing КонкурснаяДокументация when there is one. Otherwise it ensures
			// the planning object exists and assigns a new instance; the assignment expression
			// yields that instance, so both paths give a non-null target.
			var конкурснаяДокументация = mergeIn.ExplicitSpecifiedПланированиеЗакупки?.КонкурснаяДокументация ??
			                             (mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().КонкурснаяДокументация = new КонкурснаяДокументация());

			// .Date keeps only the date part of the source value and drops the time of day.
			конкурснаяДокументация.ДатаИВремяНачалаПредоставления = purchaseDocumentation.grantStartDate.Date;
			конкурснаяДокументация.ДатаИВремяОкончанияПредоставления = purchaseDocumentation.grantEndDate.Date;
			конкурснаяДокументация.МестоПредоставления = purchaseDocumentation.grantPlace;
			конкурснаяДокументация.СпособыПредоставления = purchaseDocumentation.grantMeans;
			конкурснаяДокументация.ПорядокПредоставления = purchaseDocumentation.grantOrder;

			// Currency is checked at both levels, because a pay currency can appear on the
			// documentation itself and inside payInfo.
			CheckCurrency(purchaseDocumentation.payCurrency, true);

			var payInfo = purchaseDocumentation.payInfo;
			if (payInfo != null)
			{
				CheckCurrency(payInfo.payCurrency, true);
				конкурснаяДокументация.РазмерПлаты = ParseAmount(payInfo.amount);
				конкурснаяДокументация.ПорядокВнесенияДенежныхСредств = payInfo.procedureInfo;
				// The fee flag and the bank details are set only when payInfo is present. Without
				// payInfo, values from an earlier merge are not cleared.
				конкурснаяДокументация.ПлатаЗаПредоставлениеКонкурснойДокументации = true;
				конкурснаяДокументация.ПлатежныеРеквизиты = new ПлатежныеРеквизитыValue
				{
					БИК = payInfo.bik,
					НомерЛицевогоСчета = payInfo.personalAccount,
					НомерРасчетногоСчета = payInfo.settlementAccount
				};
			}
		}

		/// <summary>
		/// Has the same body as the overload taking zfcs_purchaseProcedureScoringPlaceType;
		/// overload resolution picks one by the static type of the scoring element passed in.
		/// </summary>
		private void MergeРассмотрениеЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureScoringType scoring)
		{
			if (scoring == null)
			{
				return;
			}

			var рассмотрениеЗаявок = mergeIn.РассмотрениеЗаявок ?? (mergeIn.РассмотрениеЗаявок = new РассмотрениеЗаявок());
			// The source date is treated as local time and stored as UTC.
			рассмотрениеЗаявок.ДатаРассмотренияUtc = scoring.date.AsLocalToUtc();
			рассмотрениеЗаявок.ИнформацияОРассмотрении = scoring.addInfo;
			рассмотрениеЗаявок.МестоРассмотрения = scoring.place;
		}

		private void MergeOKDProcedureInfo(Закупка mergeIn, zfcs_purchaseProcedureOKDType procedureInfo)
		{
			if (procedureInfo == null)
			{
				return;
			}

			// The Ensure calls create the planning object and the procedure info if they are
			// missing, so every stage merge below has a target.
			var информацияОПроцедуреЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();
			// Either stage may be absent. Stage one supplies collecting, opening, scoring and
			// prequalification; stage two supplies only the opening of final offers.
			if (procedureInfo.stageOne != null)
			{
				MergeПодачаЗаявок(информацияОПроцедуреЗакупки, procedureInfo.stageOne.collecting);
				MergeВскрытиеЗаявок(информацияОПроцедуреЗакупки, procedureInfo.stageOne.opening);
				MergeРассмотрениеЗаявок(информацияОПроцедуреЗакупки, procedureInfo.stageOne.scoring);
				MergeПредквалификационныйОтбор(информацияОПроцедуреЗакупки, procedureInfo.stageOne.prequalification);
			}

			if (procedureInfo.stageTwo != null)
			{
				MergeВскрытиеОкончательныхПредложений(информацияОПроцедуреЗакупки, procedureInfo.stageTwo.opening);
			}
		}

		private void MergeВскрытиеОкончательныхПредложений(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureOpeningType opening)
		{
			if (opening == null)
			{
				return;
			}

			var вскрытиеОкончательныхПредложений = mergeIn.ВскрытиеОкончательныхПредложений ?? (mergeIn.ВскрытиеОкончательныхПредложений = new ВскрытиеОкончательныхПредложений());
			вскрытиеОкончательныхПредложений.ДатаUtc = opening.date.AsLocalToUtc();
			вскрытиеОкончательныхПредложений.ИнформацияОВскрытии = opening.addInfo;
			вскрытиеОкончательныхПредложений.Место = opening.place;
		}

		private void MergeРассмотрениеЗаявок(ИнформацияОПроцедуреЗакупки mergeIn, zfcs_purchaseProcedureScoringPlaceType scoring)
		{
			if (scoring == null)
			{
				return;
			}

			var рассмотрениеЗаявок = mergeIn.РассмотрениеЗаявок ?? (mergeIn.РассмотрениеЗаявок = new РассмотрениеЗаявок());
			рассмотрениеЗаявок.ДатаРассмотренияUtc = scoring.date.AsLocalToUtc();
			рассмотрениеЗаявок.ИнформацияОРассмотрении = scoring.addInfo;
			рассмотрениеЗаявок.МестоРассмотрения = scoring.place;
		}

		private void MergeOKProcedureInfo(Закупка mergeIn, zfcs_purchaseProcedureOKType procedureInfo)
		{
			if (procedureInfo == null)
			{
				return;
			}

			var информацияОПроцедуреЗакупки = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки().EnsureИнформацияОПроцедуреЗакупки();

			MergeПодачаЗаявок(информацияОПроцедуреЗакупки, procedureInfo.collecting);
			MergeВскрытиеЗаявок(информацияОПроцедуреЗакупки, procedureInfo.opening);
			MergeРассмотрениеЗаявок(информацияОПроцедуреЗакупки, procedureInfo.scoring);

			// Reads whatever РассмотрениеЗаявок now holds, so a date kept from an earlier merge
			// also sets ДатаПроведения. The date is converted back from UTC to local time.
			if (информацияОПроцедуреЗакупки.РассмотрениеЗаявок?.ДатаРассмотренияUtc != null)
			{
				mergeIn.EnsureExplicitSpecifiedПроведениеЗакупки().ДатаПроведения = информацияОПроцедуреЗакупки.РассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal();
			}
		}

		private void MergeOKD(Закупка mergeIn, zfcs_notificationOKDType notificationType, ImportDocumentWrapper importDocumentWrapper)
		{
			if (notificationType == null)
			{
				return;
			}

			// Notification-level fields are merged before the procedure, lots and documentation,
			// which all write into the same Закупка.
			MergeNotificationType(mergeIn, notificationType);
			MergeOKDProcedureInfo(mergeIn, notificationType.procedureInfo);
			MergeOKDLots(mergeIn, notificationType.lots);
			MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

			MergeAttachments(mergeIn, notificationType.attachments);
		}

		private void MergeOKOU(Закупка mergeIn, zfcs_notificationOKOUType notificationType, ImportDocumentWrapper importDocumentWrapper)
		{
			if (notificationType == null)
			{
				return;
			}

			MergeNotificationType(mergeIn, notificationType);
			MergeOKOUProcedureInfo(mergeIn, notificationType.procedureInfo);
			MergeOKOULots(mergeIn, notificationType.lots);
			MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

			MergeAttachments(mergeIn, notificationType.attachments);
		}

		private void MergeOK(Закупка mergeIn, zfcs_notificationOKType notificationType, ImportDocumentWrapper importDocumentWrapper)
		{
			if (notificationType == null)
			{
				return;
			}

			MergeNotificationType(mergeIn, notificationType);
			MergeOKProcedureInfo(mergeIn, notificationType.procedureInfo);
			MergeOKLots(mergeIn, notificationType.lots);
			MergePurchaseDocumentation(mergeIn, notificationType.purchaseDocumentation);

			MergeAttachments(mergeIn, notificationType.attachments);
		}

		/// <summary>
		/// Requires ExplicitSpecifiedПланированиеЗакупки to be set, since it is dereferenced
		/// without a null check.
		/// </summary>
		public void MergeПланыОплатИзвещения(Закупка mergeIn, zfcs_budgetFinancingsType бюджет, zfcs_nonbudgetFinancingsType внебюджет, zfcs_purchaseBOInfoType boInfo)
		{
			// LoadПланОплатыBudget always returns a new list, so appending the other sources to it
			// does not touch shared state. AddRange enumerates the lazy budget-obligation iterator
			// at this point.
			var færdig = LoadПланОплатыBudget(бюджет);
			færdig.AddRange(LoadПланОплатыNonBudget(внебюджет));
			// The publication year falls back to the current clock year. Only the non-budget total
			// inside boInfo uses it.
			færdig.AddRange(LoadПланОплатыЗакупкиИзБюджетныхОбязательств(boInfo, mergeIn.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year ?? DateTime.Now.Year));

			// When all three sources yield nothing, existing payment plans are kept rather than
			// cleared.
			if (færdig.Count > 0)
			{
				mergeIn.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты = færdig;
			}
		}

		/// <summary>
		/// Lazily yields one plan per KBK for each non-zero year amount. The current year maps to
		/// currentYear, firstYear to +1, secondYear to +2, and subsecYears to a single +3 plan.
		/// Example: currentYear N with currentYear "0", firstYear "100" and secondYear null yields
		/// only a plan for N+1 with a limit of 100.
		/// </summary>
		private IEnumerable<ПланОплатыЗакупки> LoadПланОплатыЗакупкиИзБюджетныхОбязательств(zfcs_purchaseBOInfoType boInfo, int годПубликацииИзвещения)
		{
			//Формируем текущий год
			var budgetFinancings = boInfo?.budgetFinancings;
			if (budgetFinancings != null)
			{
				var currentYear = budgetFinancings.currentYear;
				foreach (var budgetFinancing in budgetFinancings.budgetFinancing.WithEnumerable())
				{
					if (budgetFinancing.KBKYearsInfo != null)
					{
						var кбк = new КБК(budgetFinancing.KBKCode) { ТипКБК = ТипКБК.Бюджет };
						var принятоДенежныхОбязательствКБК = budgetFinancing.KBKYearsInfo.currentYear.ToDecimalNull();
						// Null and zero amounts produce no plan.
						if (принятоДенежныхОбязательствКБК is decimal v && v != 0)
						{
							yield return
								new ПланОплатыЗакупки(currentYear, кбк, null).AddЭлементЛимита(v);
						}

						//Формируем следующий год
						var забыто = budgetFinancing.KBKYearsInfo.firstYear.ToDecimalNull();
						if (забыто != null && забыто != 0)
						{
							yield return
								new ПланОплатыЗакупки(currentYear + 1, кбк, null).AddЭлементЛимита(забыто.Value);
						}

						//Формируем вторую дату прогнозирования
						var записано = budgetFinancing.KBKYearsInfo.secondYear.ToDecimalNull();
						if (записано != null && записано != 0)
						{
							yield return
								new ПланОплатыЗакупки(currentYear + 2, кбк, null).AddЭлементЛимита(записано.Value);
						}

						//Формируем остальные года
						var otherYear = budgetFinancing.KBKYearsInfo.subsecYears.ToDecimalNull();
						if (otherYear != null && otherYear != 0)
						{
							yield return
								new ПланОплатыЗакупки(currentYear + 3, кбк, null).AddЭлементЛимита(otherYear.Value);
						}
					}
				}
			}

			//Формируем от внебюджетных обязательств
			if (boInfo?.nonbudgetFinancings != null)
			{
				// The non-budget total becomes a single plan for the notification's publication
				// year. Its КБК is built from a repeated '0' string rather than from a source
				// code.
				var totalSum = boInfo.nonbudgetFinancings.totalSum.ToDecimalNull();
				if (totalSum != null && totalSum != 0)
				{
					yield return
						new ПланОплатыЗакупки(годПубликацииИзвещения, new КБК(StringExtensions.Repeat('0', 20)) { ТипКБК = ТипКБК.Бюджет }
						                      , null).AddЭлементЛимита(totalSum.Value);
				}
			}
		}

		private List<ПланОплатыЗакупки> LoadПланОплатыNonBudget(zfcs_nonbudgetFinancingsType nonbudgetFinancings)
		{
			if (nonbudgetFinancings == null || nonbudgetFinancings.nonbudgetFinancing == null)
			{
				return new List<ПланОплатыЗакупки>();
			}

			// Drops null entries and entries without a code, then drops entries that
			// CreateПланОплаты rejected by returning null.
			return nonbudgetFinancings.nonbudgetFinancing
			                          .Where(x => x != null).Where(x => x.Item != null)
			                          .Select(CreateПланОплаты)
			                          .Where(x => x != null)
			                          .ToList();
		}

		private ПланОплатыЗакупки CreateПланОплаты(zfcs_nonbudgetFinancingsTypeNonbudgetFinancing nonbudgetFinancing)
		{
			// OKPD maps to Источник and any other choice to Бюджет. The budget overload maps the
			// other way round: KBK gives Бюджет, anything else gives Источник.
			var typeОсновитеКода = nonbudgetFinancing.ItemElementName == ItemChoiceType32.OKPD ? ТипКБК.Источник : ТипКБК.Бюджет;
			var code = nonbudgetFinancing.Item;
			// A missing sum becomes 0, and a plan is still produced with a zero limit, unlike the
			// budget-obligation path, which skips zeros.
			var sum = nonbudgetFinancing.sum != null ? ParseAmount(nonbudgetFinancing.sum) : 0.0M;

			КБК кбк;
			Статья статья;
			try
			{
				кбк = КБКLoader.GetКБК(code, typeОсновитеКода);
				статья = КБКLoader.GetСтатья(code, typeОсновитеКода);
			}
			catch (PurchaseDataMergerException ex)
			{
				// Format argument {1:0.00} prints the sum with two decimals, and {0} prints the
				// loader message. Only PurchaseDataMergerException is caught; other exceptions
				// propagate to the caller.
				validationResult.AddWarningFormat("Ошибка загрузки плана оплаты закупки (сумма={1:0.00}). {0}", ex.Message, sum);
				return null;
			}

			var färdig = new ПланОплатыЗакупки(nonbudgetFinancing.year, кбк, null) { Статья = статья };
			// Each entry gets exactly one limit element covering the whole year.
			färdig.AddЭлементЛимита(new ЭлементЛимита(sum, ЧастьГода.ВесьГод));
			return färdig;
		}

		private List<ПланОплатыЗакупки> LoadПланОплатыBudget(zfcs_budgetFinancingsType budgetFinancingsType)
		{
			if (budgetFinancingsType == null || budgetFinancingsType.budgetFinancing == null)
			{
				return new List<ПланОплатыЗакупки>();
			}

			return budgetFinancingsType.budgetFinancing
			                           .Where(x => x != null)
			                           .Where(x => x.Item != null)
			                           .Select(CreateПланОплаты)
			                           .Where(x => x != null)
			                           .ToList();
		}

		private ПланОплатыЗакупки CreateПланОплаты(zfcs_budgetFinancingsTypeBudgetFinancing budgetFinancing)
		{
			var sum = budgetFinancing.sum != null ? ParseAmount(budgetFinancing.sum) : 0.0M;
			КБК кбк;
			Статья статья;
			try
			{
				var typeОсновитеКода = budgetFinancing.ItemElementName == ItemChoiceType31.KBK ? ТипКБК.Бюджет : ТипКБК.Источник;
				var code = budgetFinancing.Item;
				кбк = КБКLoader.GetКБК(code, typeОсновитеКода);
				статья = КБКLoader.GetСтатья(code, typeОсновитеКода);
			}
			catch (PurchaseDataMergerException ex)
			{
				validationResult.AddWarningFormat("Ошибка загрузки плана оплаты закупки (сумма={1:0.00}). {0}", ex.Message, sum);
				return null;
			}

			var färdig = new ПланОплатыЗакупки(budgetFinancing.year, кбк, null) { Статья = статья };
			färdig.AddЭлементЛимита(new ЭлементЛимита(sum, ЧастьГода.ВесьГод));
			return färdig;
		}

		/// <summary>
		/// Runs only for the two notification kinds; other document kinds leave СовместныеТорги
		/// unchanged. A joint purchase counts as organized by this customer when the responsible
		/// party's registry number equals the customer's.
		/// </summary>
		private void ReadСовместныеТорги(Закупка mergeIn, ImportDocumentWrapper item, IPurchaseResponsibleProvider resp)
		{
			if (item.PurchaseDataType == ImportDocumentKind.Извещение || item.PurchaseDataType == ImportDocumentKind.ИзвещениеПрочее)
			{
				var planning = mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки();
				if (!item.ЭтоСовместнаяЗакупка)
				{
					planning.СовместныеТорги = СовместныеТорги.Нет;
				}
				else if (item.РеестровыйНомерВСПЗОтветственного == mergeIn.Заказчик.РеестровыйНомерВСПЗ)
				{
					planning.СовместныеТорги = СовместныеТорги.Организатор;
				}
				else
				{
					planning.СовместныеТорги = СовместныеТорги.Участник;
					// Can be null when the provider or its INN is missing.
					planning.ОрганизаторТоргов = GetОрганизаторТоргов(resp);
				}
			}
		}

		private ОрганизаторТоргов GetОрганизаторТоргов(IPurchaseResponsibleProvider notification)
		{
			// An INN is required to build an organizer; without one, no organizer is returned.
			if (notification == null || notification.Inn == null)
			{
				return null;
			}

			return new ОрганизаторТоргов(notification.FullName)
			{
				ИНН = notification.Inn,
				КПП = notification.Kpp,
				РеестровыйНомерВСПЗ = notification.Regnum
			};
		}
	}
}
