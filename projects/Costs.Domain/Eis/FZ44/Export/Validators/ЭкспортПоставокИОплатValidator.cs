/*
 * Checks a contract's execution information (its delivery and payment documents) before export and
 * collects errors and warnings in the result inherited from the base validator. Validate clears
 * that result and then makes independent passes over the document lists, so one document can
 * collect several messages. Document types are looked up by code through the injected service.
 * Acceptance documents get extra checks on the supplier payment details and on the signing date
 * against the day passed to the constructor. ValidateЛекарства is static and builds its own
 * result, so it neither uses nor changes instance state.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Eis.FZ44.Export.Validators
{
	public class ЭкспортПоставокИОплатValidator : ЭкспортValidatorBase
	{
		/// <summary>
		/// Date part only, so the signing-date check compares whole days whatever time was passed
		/// in.
		/// </summary>
		private readonly DateTime today;
		private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

		public ЭкспортПоставокИОплатValidator(DateTime today
			, ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService
			)
		{
			this.today = today.Date;
			_типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
		}

		public ValidationFailsResult Validate(ИнформацияОбИсполнении информацияОбИсполнении)
		{
			// Cleared first so that a reused instance does not carry messages over from a previous
			// call.
			ClearResult();

			foreach (var c in информацияОбИсполнении.ВсеДокументыОбИсполнении.Where(документ => string.IsNullOrWhiteSpace(документ.НомерДокумента)))
			{
				result.AddEntityError(c, "Должен быть указан номер документа");
			}

			foreach (var c in информацияОбИсполнении.ДокументыОПоставке.Where(документ => string.IsNullOrEmpty(документ.КодТипаДокумента)))
			{
				result.AddEntityError(c, "Нужно указать тип документа");
			}

			foreach (var c in информацияОбИсполнении.ДокументыОбОплате.Where(документ => документ.ФактическиОплачено < 0.0m))
			{
				result.AddEntityError(c, "Фактическая оплата должна быть неотрицательной");
			}

			foreach (var c in информацияОбИсполнении.ДокументыОбОплате.Where(документ => string.IsNullOrWhiteSpace(документ.НазваниеДокумента)))
			{
				result.AddEntityError(c, "Должено быть указано наименование документа");
			}

			// A null volume counts as 0 here and is left to the next check, so only a volume that
			// is set and negative raises this error.
			foreach (var c in информацияОбИсполнении.ДокументыОПоставке.Where(документ => документ.ОбъемыПоСпецификациям != null)
				.Where(документ => документ.ОбъемыПоСпецификациям.Any(x => (x.ОбъемПоставки ?? 0) < 0.0m)))
			{
				result.AddEntityError(c, "Объем поставленного товара < 0");
			}

			foreach (var c in информацияОбИсполнении.ДокументыОПоставке.Where(документ => документ.ОбъемыПоСпецификациям != null)
				.Where(документ => документ.ОбъемыПоСпецификациям.Any(x => !x.ОбъемПоставки.HasValue && string.IsNullOrEmpty(x.ОбъемПоставкиТекстом))))
			{
				result.AddEntityError(c, "Не указан объем поставленного товара");
			}

			// Only the non-zero Sids of the contract's supplier payment details are allowed. With
			// no contract the set is empty, so any acceptance document that names supplier details
			// is rejected.
			var suppliersSids = информацияОбИсполнении.Контракт?.УниверсальныеПлатежныеРеквизитыВКонтракте.Where(x => x.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Поставщик).Select(x => x.Sid).Where(x => x != 0).Distinct().ToHashSet()
				?? new HashSet<long>();
			foreach (var c in информацияОбИсполнении.ДокументыОПоставке.Where(документ => IsДокументОПриемке(документ))
				.Where(документ => документ.ПлатежныеРеквизитыПоставщикаSid.HasValue && !suppliersSids.Contains(документ.ПлатежныеРеквизитыПоставщикаSid.Value)))
			{
				result.AddEntityError(c, "Выбраны неверные платежные реквизиты поставщика");
			}

			foreach (ДокументОПоставке д in информацияОбИсполнении.ДокументыОПоставке)
			{
				// && binds tighter than ||. The warning fires when volumes are null, or when they
				// are empty and the type is found and is not an acceptance document. An unknown
				// type gives null, and null == false is false, so an empty list with an unknown
				// type gets no warning.
				if (д.ОбъемыПоСпецификациям == null || д.ОбъемыПоСпецификациям.IsEmpty() && GetТипДокумента(д.КодТипаДокумента)?.ДокументОПриемке == false)
				{
					result.AddEntityWarning(д, $"Для документа: {GetТипДокумента(д.КодТипаДокумента)} {д.НомерДокумента} от {д.Дата:dd.MM.yyyy} необходимо добавить объемы поставки");
				}

				if (GetТипДокумента(д.КодТипаДокумента)?.ДокументОПриемке ?? false)
				{
					if (!д.ДатаПодписания.HasValue)
					{
						result.AddEntityError(д, "Дата подписания документа не заполнена");
					}
					else if (д.ДатаПодписания.Value.Date > today || д.ДатаПодписания.Value.Date < д.Дата.Date)
					{
						result.AddEntityError(д, "Дата подписания документа должна быть не ранее даты составления документа и не позже текущей даты");
					}
				}
			}

			// Floor lets fractional rates just above the limit pass: 22.9 floors to 22 and passes,
			// while 23.0 fails. {22:d} prints as "22".
			foreach (var д in информацияОбИсполнении.ДокументыОбОплате.Where(документ => документ.ЗначениеНДСВПроцентах.HasValue && Math.Floor(документ.ЗначениеНДСВПроцентах.Value) > 22))
			{
				result.AddEntityError(д, $"Ставка НДС, рассчитанная на основании указанных значений фактической оплаты и НДС, превышает {22:d}%. Необходимо указать корректное значение НДС, чтобы ставка НДС не превышала {22:d}% (в соответствии со ст.164 НК РФ).");
			}

			return result;
		}

		/// <summary>
		/// An unknown type code yields false.
		/// </summary>
		private bool IsДокументОПриемке(ДокументОПоставке документ)
		{
			var д = GetТипДокумента(документ.КодТипаДокумента);
			return д?.ДокументОПриемке == true;
		}

		public static ValidationFailsResult ValidateЛекарства(ИнформацияОбИсполнении информацияОбИсполнении, IEnumerable<СпецификацияКонтракта> спецификации)
		{
			ValidationFailsResult result = new ValidationFailsResult();

			// Only documents that the helper marks for export as medicines are checked.
			foreach (var д in информацияОбИсполнении.ДокументыОПоставке.WithEnumerable().Where(документ => Domain.ИнтеграцияООС.ВыгрузкаЛпHelper.ВыгружатьКакЛекарства(документ.ОбъемыПоСпецификациям, спецификации)))
			{
				// A null volume does not equal 0m, so it does not raise this error.
				if (д.ОбъемыПоСпецификациям.WithEnumerable().Any(x => x.ОбъемПоставки == 0m))
				{
					result.AddEntityError(д, "Количество поставленного товара равно 0 (невозможно посчитать цену)");
				}

				// A null volume counts as 0 and gives no warning, while 2.5 % 1 = 0.5 raises it.
				if (д.ОбъемыПоСпецификациям.WithEnumerable().Any(x => x.ОбъемПоставки.GetValueOrDefault() % 1m != 0m))
				{
					result.AddEntityWarning(д, "Количество поставленного товара будет округлено");
				}
			}

			return result;
		}

		/// <summary>
		/// May return null for an unknown code, and every caller guards with ?.
		/// </summary>
		ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
		{
			return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
		}
	}
}
