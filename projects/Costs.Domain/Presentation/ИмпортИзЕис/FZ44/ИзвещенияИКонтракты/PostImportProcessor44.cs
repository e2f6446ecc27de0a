/*
 * Post-processes an imported 44-FZ purchase: it links contract delivery volumes to contract
 * specifications, copies identifying details from the contract into the purchase, derives the
 * initial maximum price and specification sums from planning data, adjusts the publication date
 * and payment-plan funding source, and then normalises the conduct result and application
 * statuses. PostProcess is the entry point and recreates the shared ValidationResult field on each
 * call. Contract mismatches are recorded there as errors rather than thrown. Call order inside
 * PostProcess matters because later steps read values that earlier steps set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПланыОплат;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
	public class PostImportProcessor44
	{
		/// <summary>
		/// Holds the result of the latest PostProcess call; ОбработатьДанныеКонтракта writes to
		/// whatever result it is given as a parameter instead.
		/// </summary>
		private ValidationResult validationResult;
		public ValidationResult ValidationResult => validationResult;
		public ValidationResult PostProcess(Costs.Domain.Закупки.Закупка mergeInЗакупка)
		{
			// Created before the argument checks, so even a call that throws replaces the result
			// exposed by ValidationResult.
			validationResult = new ValidationResult();
			if (mergeInЗакупка == null)
			{
				throw new ArgumentNullException("mergeInЗакупка");
			}
			if (mergeInЗакупка.СпособЗакупки == null || mergeInЗакупка.СпособЗакупки.Закон != Закон.ФЗ_44)
			{
				throw new InvalidOperationException("Ожидается закупка по 44-ФЗ");
			}
			if (mergeInЗакупка.Контракт != null)
			{
				// Delivery volumes are linked to specifications before contract data is copied
				// into the purchase.
				СинхронизироватьОбъемПоставкиСоСпецификациями(mergeInЗакупка.Контракт);
				ОбработатьДанныеКонтракта(mergeInЗакупка, validationResult);
			}
			if (mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки != null)
			{
				// НМЦК is settled first because the specification step below receives
				// ОриентировочнаяНМЦК as the fallback sum for a single one-unit position.
				РасчитатьНмцк(mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки);
				РасчитатьСуммуВПозицииСпецификации(mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации, mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество, mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК);
				CorrectДатаПубликации(mergeInЗакупка);
				ВнебюджетИф(mergeInЗакупка);
			}
			// Runs before the result normalisation below, so a result downgraded by the
			// single-supplier deviation check is what the following conditions see.
			ОбработатьПроведение(mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки);
			// A failed or cancelled EZK2020, EF2020 or EOK procedure that still has a contract
			// gets its result rederived from admitted applications: two or more admitted means it
			// took place; one or zero means it failed with a single application.
			if ((mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.ЗакупкаНеСостоялась || mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.ОтменаЗакупкиДоРассмотренияЗаявок || mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.ОтменаЗакупкиПослеРассмотренияЗаявок) && mergeInЗакупка.Контракт != null && (mergeInЗакупка.СпособЗакупки.IsEZK2020() || mergeInЗакупка.СпособЗакупки.IsEF2020() || mergeInЗакупка.СпособЗакупки.IsEOK()))
			{
				mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения = ((mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки.Заявки.Count((ИнформацияОЗаявках x) => x.Допущена) > 1) ? РезультатПроведения.ЗакупкаСостоялась : РезультатПроведения.ЗакупкаНеСостояласьЕдинственнаяЗаявка);
			}
			else if (mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.ЗакупкаСостоялась && mergeInЗакупка.Контракт == null)
			{
				// A successful result without any contract is downgraded to failed.
				mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения = РезультатПроведения.ЗакупкаНеСостоялась;
			}
			// After a single-application or single-participant failure, applications still in the
			// Добавлена status become not admitted; applications with any other status keep it.
			if (mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.ЗакупкаНеСостояласьЕдинственнаяЗаявка || mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.ЗакупкаНеСостояласьЕдинственныйУчастник)
			{
				foreach (ИнформацияОЗаявках item in mergeInЗакупка.ExplicitSpecifiedПроведениеЗакупки.Заявки.Where((ИнформацияОЗаявках x) => x.Статус == СтатусЗаявки.Добавлена))
				{
					item.Статус = СтатусЗаявки.НеДопущена;
				}
			}
			return validationResult;
		}
		private void ОбработатьПроведение(ПроведениеЗакупки проведениеЗакупки)
		{
			if (проведениеЗакупки == null)
			{
				return;
			}
			ОбработатьОтозванныеЗаявки(проведениеЗакупки);
			ОбработатьУклонениеЕдинственногоПоставщика(проведениеЗакупки);
		}
		/// <summary>
		/// A null or empty withdrawn-number list leaves all statuses unchanged; otherwise every
		/// application whose number is listed is marked withdrawn.
		/// </summary>
		private static void ОбработатьОтозванныеЗаявки(ПроведениеЗакупки проведениеЗакупки)
		{
			if (проведениеЗакупки.НомераОтозванныхЗаявок?.Any() == true)
			{
				проведениеЗакупки.Заявки.Where((ИнформацияОЗаявках x) => проведениеЗакупки.НомераОтозванныхЗаявок.Contains(x.ИнформацияОЕдиничнойЗаявке.НомерЗаявки)).ToList().ForEach(delegate(ИнформацияОЗаявках x)
				{
					x.Статус = СтатусЗаявки.Отозвана;
				});
			}
		}
		private static void ОбработатьУклонениеЕдинственногоПоставщика(ПроведениеЗакупки проведениеЗакупки)
		{
			ИнформацияОЗаявках единственнаяДопущеннаяЗаявка = проведениеЗакупки.Заявки.FirstOrDefault((ИнформацияОЗаявках x) => x.Допущена);
			// Applies only when exactly one application is admitted, its number is in Deviations
			// and the result is a single-application failure; in that case the result becomes a
			// plain failure. Null Deviations makes the condition false.
			if (единственнаяДопущеннаяЗаявка != null && !проведениеЗакупки.Заявки.Any((ИнформацияОЗаявках x) => x.Допущена && x != единственнаяДопущеннаяЗаявка) && проведениеЗакупки.Deviations?.Contains(единственнаяДопущеннаяЗаявка.ИнформацияОЕдиничнойЗаявке.НомерЗаявки) == true && проведениеЗакупки.РезультатПроведения == РезультатПроведения.ЗакупкаНеСостояласьЕдинственнаяЗаявка)
			{
				проведениеЗакупки.РезультатПроведения = РезультатПроведения.ЗакупкаНеСостоялась;
			}
		}
		private void ВнебюджетИф(Costs.Domain.Закупки.Закупка закупка)
		{
			// Only off-budget planning for a purchase with a known customer is handled here.
			if (закупка.Заказчик == null || закупка.ExplicitSpecifiedПланированиеЗакупки?.NonbudgetSource != true)
			{
				return;
			}
			ВидБюджета? найденныйВидБюджета;
			// The customer organisation type code selects the budget kind; any code not listed
			// leaves the payment plans untouched.
			switch (закупка.Заказчик.ТипОрганизации)
			{
			case "03":
				найденныйВидБюджета = ВидБюджета.ГВБ;
				break;
			case "10":
				найденныйВидБюджета = ВидБюджета.Прочее;
				break;
			case "05":
				найденныйВидБюджета = ВидБюджета.ВБ;
				break;
			default:
				найденныйВидБюджета = null;
				break;
			}
			if (найденныйВидБюджета.HasValue)
			{
				foreach (ПланОплатыЗакупки item in Maybe.WithEnumerable(закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты))
				{
					// Each payment plan gets a new funding source described by the budget kind,
					// replacing its previous one.
					item.ИсточникФинансирования = new ИсточникФинансирования(AttributeReflectionUtil.GetMirivexDescription(найденныйВидБюджета.Value))
					{
						ВидБюджета = найденныйВидБюджета
					};
				}
			}
		}
		public void ОбработатьДанныеКонтракта(Costs.Domain.Закупки.Закупка закупка, ValidationResult validationResult)
		{
			Costs.Domain.Контракты.Контракт контракт = закупка.Контракт;
			if (контракт != null)
			{
				// A contract being present marks the purchase as not cancelled, whatever its
				// earlier flag was.
				закупка.ЗакупкаОтменена = false;
				ПроверитьЗаказчикаКонтракта(закупка, validationResult, контракт);
				ЗаполнитьРеквизитыЗакупкиИзКонтракта(закупка, контракт);
				ЗаполнитьПланГрафикИзКонтракта(закупка, контракт);
				ЗаполнитьСпособИОснованиеЗакупкиИзКонтракта(закупка, контракт);
			}
		}
		private static void ПроверитьЗаказчикаКонтракта(Costs.Domain.Закупки.Закупка закупка, ValidationResult validationResult, Costs.Domain.Контракты.Контракт контракт)
		{
			// The mismatch is reported only when both registry numbers are non-empty; it is added
			// as an error and processing continues.
			if (!string.IsNullOrEmpty(контракт.CustomerRegnum) && !string.IsNullOrEmpty(закупка.Заказчик?.РеестровыйНомерВСПЗ) && закупка.Заказчик.РеестровыйНомерВСПЗ != контракт.CustomerRegnum)
			{
				validationResult.AddError("Не совпадает уникальный номер выбранного заказчика ({0}) и заказчика в контракте ({1})", закупка.Заказчик.РеестровыйНомерВСПЗ, контракт.CustomerRegnum);
			}
		}
		private static void ЗаполнитьРеквизитыЗакупкиИзКонтракта(Costs.Domain.Закупки.Закупка закупка, Costs.Domain.Контракты.Контракт контракт)
		{
			// Filled only when the purchase has no registry number yet. A longer notice number is
			// cut to its first 19 characters; a number of 19 characters or fewer is used as is.
			if (string.IsNullOrEmpty(закупка.GetРеестровыйНомерЗакупки()) && !string.IsNullOrEmpty(контракт.NotificationNumber))
			{
				string text = контракт.NotificationNumber;
				if (text.Length >= 19)
				{
					text = text.Substring(0, 19);
				}
				закупка.SetРеестровыйНомерЗакупки(text);
			}
			// A non-empty ИКЗ from the contract overwrites whatever the purchase already had.
			if (!string.IsNullOrEmpty(контракт.FoundationPurchaseCode))
			{
				закупка.SetИкзЗакупки(контракт.FoundationPurchaseCode);
			}
		}
		private static void ЗаполнитьПланГрафикИзКонтракта(Costs.Domain.Закупки.Закупка закупка, Costs.Domain.Контракты.Контракт контракт)
		{
			ТипПланаГрафика? типПланаГрафика = контракт.ТипПланаГрафика;
			if (типПланаГрафика.HasValue)
			{
				закупка.SetТипПланаГрафика(типПланаГрафика.Value);
			}
			// For the 2020 plan type, the purchase number within the plan is taken from the parsed
			// ИКЗ; a null parse result leaves it unchanged.
			if (контракт.ТипПланаГрафика == ТипПланаГрафика.С2020года && !string.IsNullOrEmpty(контракт.FoundationPurchaseCode))
			{
				ИКЗППГ20 iCZPPGInfo = ИКЗППГ20.Parse(контракт.FoundationPurchaseCode);
				if (iCZPPGInfo != null)
				{
					закупка.SetНомерЗакупкиВРамкахППГ(iCZPPGInfo.НомерЗакупкиВРамкахППГ);
				}
			}
			if (!string.IsNullOrEmpty(контракт.РеестровыйНомерПланаГрафикаЯвный))
			{
				закупка.SetРеестровыйНомерПланаГрафикаЯвный(контракт.РеестровыйНомерПланаГрафикаЯвный);
			}
			if (!string.IsNullOrEmpty(контракт.НомерПозицииВПланеГрафике))
			{
				закупка.SetНомерПозицииВПланеГрафике(контракт.НомерПозицииВПланеГрафике);
			}
		}
		private static void ЗаполнитьСпособИОснованиеЗакупкиИзКонтракта(Costs.Domain.Закупки.Закупка закупка, Costs.Domain.Контракты.Контракт контракт)
		{
			// The method is filled only when the purchase has none, and the contract's Placing
			// takes precedence over SingleCustomerPlacing.
			if (закупка.СпособЗакупки.IsНеУказан())
			{
				if (!контракт.Placing.IsНеУказан())
				{
					закупка.СпособЗакупки = контракт.Placing;
				}
				else if (!контракт.SingleCustomerPlacing.IsНеУказан())
				{
					закупка.СпособЗакупки = контракт.SingleCustomerPlacing;
				}
			}
			if (контракт.ОснованиеЗаключенияКонтрактаЕП.HasValue)
			{
				закупка.ОснованиеЗаключенияКонтрактаЕП = контракт.ОснованиеЗаключенияКонтрактаЕП.Value;
			}
		}
		private static void CorrectДатаПубликации(Costs.Domain.Закупки.Закупка mergeInЗакупка)
		{
			// For EF or EOK purchases published in 2022 or later, the publication date becomes the
			// date part of the local application-start time. Absent procedure info or an absent
			// start time skips the change.
			if (mergeInЗакупка.СпособЗакупки.IsEF() || mergeInЗакупка.СпособЗакупки.IsEOK())
			{
				int? дп = mergeInЗакупка.ДатаПубликацииГод;
				int сдп = 2022;
				// The HasValue check keeps a missing year from being treated as the default 0.
				if (дп.GetValueOrDefault() >= сдп && дп.HasValue)
				{
					ИнформацияОПроцедуреЗакупки букв = mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки;
					bool значение;
					if (букв == null)
					{
						значение = false;
					}
					else
					{
						значение = букв.ДатаВремяНачалаПодачиЗаявокLocal.HasValue;
					}
					if (значение)
					{
						mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = mergeInЗакупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки.ДатаВремяНачалаПодачиЗаявокLocal.Value.Date;
					}
				}
			}
		}
		private void РасчитатьСуммуВПозицииСпецификации(ICollection<СпецификацияЗакупки> спецификации, bool невозможноОпределитьКоличество, decimal нмцк)
		{
			// Only positions whose sum is zero or negative and that have a price or a quantity are
			// filled; other positions keep their sums.
			foreach (СпецификацияЗакупки позицияСпецификации in спецификации.Where((СпецификацияЗакупки x) => x.Сумма <= decimal.Zero && (x.ЦенаЗаЕдиницу.HasValue || x.Количество.HasValue)))
			{
				if (невозможноОпределитьКоличество)
				{
					// When the quantity cannot be determined, the sum is the unit price, or 0 if
					// only a quantity is set.
					позицияСпецификации.Сумма = позицияСпецификации.ЦенаЗаЕдиницу ?? 0m;
					continue;
				}
				// Example: НМЦК 500, a single position with quantity 1 and no price gives a sum of
				// 500 and a unit price of 500.
				if (нмцк != decimal.Zero && спецификации.Count == 1 && позицияСпецификации.Количество == 1.0m && !позицияСпецификации.ЦенаЗаЕдиницу.HasValue)
				{
					позицияСпецификации.Сумма = нмцк;
					позицияСпецификации.ЦенаЗаЕдиницу = нмцк;
				}
				else
				{
					// A missing factor counts as 1: a price of 20 with no quantity gives 20, and
					// no price with a quantity of 3 gives 3.
					позицияСпецификации.Сумма = (позицияСпецификации.ЦенаЗаЕдиницу ?? 1m) * (позицияСпецификации.Количество ?? 1m);
				}
			}
		}
		private void РасчитатьНмцк(ПланированиеЗакупки планированиеЗакупки)
		{
			// A nonzero НМЦК already present is kept. Otherwise the customer's max price is used
			// if it is positive; failing that, XmlMaxPrice is used for a joint-tender organiser;
			// failing that, a positive non-drug total is used. If none of these applies, the price
			// is recalculated.
			if (планированиеЗакупки.ОриентировочнаяНМЦК != decimal.Zero)
			{
				return;
			}
			decimal? xmlNotDrugTotalSum;
			if (планированиеЗакупки.XmlCustomerMaxPrice > decimal.Zero)
			{
				xmlNotDrugTotalSum = планированиеЗакупки.XmlCustomerMaxPrice;
			}
			else if (планированиеЗакупки.СовместныеТорги == СовместныеТорги.Организатор && планированиеЗакупки.XmlMaxPrice.HasValue)
			{
				xmlNotDrugTotalSum = планированиеЗакупки.XmlMaxPrice;
			}
			else
			{
				xmlNotDrugTotalSum = ((планированиеЗакупки.XmlNotDrugTotalSum > decimal.Zero) ? new decimal?(планированиеЗакупки.XmlNotDrugTotalSum) : ((decimal?)null));
			}
			if (xmlNotDrugTotalSum.HasValue)
			{
				планированиеЗакупки.ОриентировочнаяНМЦК = xmlNotDrugTotalSum.Value;
			}
			else
			{
				планированиеЗакупки.ПересчитатьОриентировочнаяНМЦК();
			}
		}
		public void СинхронизироватьОбъемПоставкиСоСпецификациями(Costs.Domain.Контракты.Контракт контракт)
		{
			// Three indexes are built over the contract specifications, by SID, by ExternalSid and
			// by trimmed description; every delivered volume from every execution document is then
			// matched against them.
			Dictionary<long?, СпецификацияКонтракта> спецификацииBySid = контракт.Спецификации.Where((СпецификацияКонтракта x) => x.SID.HasValue).Distinct((СпецификацияКонтракта x) => x.SID).ToDictionary((СпецификацияКонтракта x) => x.SID, (СпецификацияКонтракта x) => x);
			// ExternalSid values shared by several specifications are left out of the ExternalSid
			// index, so volumes carrying them fall through to name matching.
			List<string> неоднозначныеExternalSid = (from x in контракт.Спецификации.Where((СпецификацияКонтракта x) => !string.IsNullOrEmpty(x.ExternalSid)).GroupBy((СпецификацияКонтракта x) => x.ExternalSid)
				where x.Count() > 1
				select x.Key).ToList();
			Dictionary<string, СпецификацияКонтракта> спецификацииByExternalSid = контракт.Спецификации.Where((СпецификацияКонтракта x) => !string.IsNullOrEmpty(x.ExternalSid)).Where((СпецификацияКонтракта x) => !неоднозначныеExternalSid.Contains(x.ExternalSid)).Distinct((СпецификацияКонтракта x) => x.ExternalSid)
				.ToDictionary((СпецификацияКонтракта x) => x.ExternalSid, (СпецификацияКонтракта x) => x);
			// Several specifications can share a trimmed description, so the name index is a
			// lookup rather than a dictionary.
			ILookup<string, СпецификацияКонтракта> спецификацииByName = (from x in контракт.Спецификации
				where !string.IsNullOrEmpty(x.Описание)
				select x).ToLookup((СпецификацияКонтракта x) => x.Описание.Trim(), (СпецификацияКонтракта x) => x);
			List<ОбъемПоставленногоТовара> всеОбъемы = (from x in контракт.ИнформацияОбИсполнении.SelectMany((ИнформацияОбИсполнении x) => from xx in x.ДокументыОПоставке
					from y in xx.ОбъемыПоСпецификациям
					select y)
				select x).ToList();
			foreach (ОбъемПоставленногоТовара объем in всеОбъемы)
			{
				if (FindСпецификация(спецификацииBySid, спецификацииByExternalSid, спецификацииByName, объем, всеОбъемы, out var спец))
				{
					объем.GuidСпецификации = спец.GUID ?? string.Empty;
					decimal числоВЕд = объем.GetКоличествоВЕд(спец) ?? 0m;
					// The delivered sum is derived only when it is absent. Example: 4 units at a
					// price of 12.5 give 50.
					if (числоВЕд > decimal.Zero && !объем.ПоставленоНаСумму.HasValue)
					{
						объем.ПоставленоНаСумму = (числоВЕд * спец.ЦенаЗаЕдиницу);
					}
					if (объем.ПоставленоНаСумму.HasValue)
					{
						// Rounds to 2 decimals away from zero, so 10.125 becomes 10.13; imported
						// sums are rounded too.
						объем.ПоставленоНаСумму = Math.Round(объем.ПоставленоНаСумму.Value, 2, MidpointRounding.AwayFromZero);
					}
					// When the specification is measured in packages, the flag for quantities in
					// packages is cleared.
					if (Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения.Упаковка.Equals(спец.ЕдиницаИзмерения))
					{
						объем.КоличествоВУпаковках = false;
					}
				}
				else
				{
					// An unmatched volume gets an empty GUID, which clears any earlier link.
					объем.GuidСпецификации = string.Empty;
				}
			}
		}
		private static bool FindСпецификация(Dictionary<long?, СпецификацияКонтракта> спецификацииBySid, Dictionary<string, СпецификацияКонтракта> спецификацииByExternalSid, ILookup<string, СпецификацияКонтракта> спецификацииByName, ОбъемПоставленногоТовара объем, List<ОбъемПоставленногоТовара> всеОбъемы, out СпецификацияКонтракта спец)
		{
			// Matching tries SID first, then ExternalSid, then trimmed name. The sole indexed
			// specification is used only when the volume has no name; a named volume with no name
			// match returns false.
			if (объем.SIDСпецификации44.HasValue && спецификацииBySid.TryGetValue(объем.SIDСпецификации44, out спец))
			{
				return true;
			}
			if (!string.IsNullOrEmpty(объем.ExternalSIDСпецификации44) && спецификацииByExternalSid.TryGetValue(объем.ExternalSIDСпецификации44, out спец))
			{
				return true;
			}
			if (!string.IsNullOrEmpty(объем.Наименование))
			{
				// The ILookup indexer yields an empty sequence for an unknown name, so the step
				// falls through to returning false.
				IEnumerable<СпецификацияКонтракта> спецsByName = спецификацииByName[объем.Наименование.Trim()];
				спец = ВыбратьСпецификациюПоСуммеВОбъеме(спецsByName, всеОбъемы, объем);
				if (спец == null)
				{
					спец = спецsByName.FirstOrDefault();
				}
				if (спец != null)
				{
					return true;
				}
			}
			else if (спецификацииBySid.Count == 1)
			{
				спец = спецификацииBySid.Single().Value;
				return true;
			}
			спец = null;
			return false;
		}
		private static СпецификацияКонтракта ВыбратьСпецификациюПоСуммеВОбъеме(IEnumerable<СпецификацияКонтракта> спецsByName, List<ОбъемПоставленногоТовара> всеОбъемы, ОбъемПоставленногоТовара объем)
		{
			// Among same-named specifications, the volume's total delivered sum across all volumes
			// with the same SID (or the same ExternalSid, compared case-insensitively) is
			// computed. The first specification whose Сумма equals that total wins, or else the
			// first with a smaller Сумма. A zero total returns null. Example: a total of 300 with
			// sums 500 and 200 picks the 200 specification.
			if (спецsByName.Count() == 1)
			{
				return спецsByName.FirstOrDefault();
			}
			СпецификацияКонтракта спец = null;
			decimal всегоПоставленоПоСпецификации = 0m;
			if (объем.SIDСпецификации44.HasValue)
			{
				всегоПоставленоПоСпецификации = всеОбъемы.Where((ОбъемПоставленногоТовара x) => x.SIDСпецификации44 == объем.SIDСпецификации44).Sum((ОбъемПоставленногоТовара x) => x.ПоставленоНаСумму.GetValueOrDefault());
			}
			else if (!string.IsNullOrEmpty(объем.ExternalSIDСпецификации44))
			{
				всегоПоставленоПоСпецификации = всеОбъемы.Where((ОбъемПоставленногоТовара x) => объем.ExternalSIDСпецификации44.Equals(x.ExternalSIDСпецификации44, StringComparison.InvariantCultureIgnoreCase)).Sum((ОбъемПоставленногоТовара x) => x.ПоставленоНаСумму.GetValueOrDefault());
			}
			if (всегоПоставленоПоСпецификации != decimal.Zero)
			{
				спец = спецsByName.FirstOrDefault((СпецификацияКонтракта x) => x.Сумма == всегоПоставленоПоСпецификации);
				if (спец == null)
				{
					спец = спецsByName.FirstOrDefault((СпецификацияКонтракта x) => x.Сумма < всегоПоставленоПоСпецификации);
				}
			}
			return спец;
		}
	}
}
