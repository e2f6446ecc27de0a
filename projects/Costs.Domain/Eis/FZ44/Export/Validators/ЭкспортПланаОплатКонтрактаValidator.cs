/*
 * Checks a contract's payment plan before export. The explicitly specified plan must exist, each
 * payment must match a stage by both start and end dates, and no payment month may come before the
 * conclusion month or after its stage's end.
 */
using Costs.Domain.Контракты;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Linq;

namespace Costs.Eis.FZ44.Export.Validators
{
	/// <summary>
	/// Валидатор для выгрузки плана оплат
	/// </summary>
	public class ЭкспортПланаОплатКонтрактаValidator : ЭкспортValidatorBase
	{
		/// <summary>
		/// Выполнить валидацию
		/// </summary>
		/// <param name="контракт">Контракт</param>
		/// <returns>Результат валидации</returns>
		public ValidationFailsResult Validate(Контракт контракт)
		{
			// The shared result is cleared first, so reusing one instance for several contracts does
			// not mix their errors.
			ClearResult();
			var планОплат = контракт.ExplicitSpecifiedПланОплаты;
			// An absent or empty plan returns at once with this single error, so the later checks
			// never see it.
			if (планОплат == null || планОплат.IsEmpty())
			{
				result.AddEntityError(контракт, "Нет плана оплат");
				return result;
			}

			foreach (var оплата in планОплат)
			{
				// A stage matches only when both its dates are set and equal the payment key's
				// dates, so a stage with an open start or end never matches.
				if (!контракт.ЭтапыИсполнения.Any(x => x.StartDate.HasValue && x.StartDate == оплата.ЭтапKey.StartDate && x.EndDate.HasValue && x.EndDate == оплата.ЭтапKey.EndDate))
				{
					result.AddEntityError(оплата, "Не выбран этап в плане оплаты '{0}'", оплата);
				}
			}

			// Only month and year count: for a contract concluded on 15.03, a March payment passes
			// and a February one fails.
			DateTime minDate = new DateTime(контракт.ДатаЗаключения.Year, контракт.ДатаЗаключения.Month, 1);

			if (планОплат.Where(x => x.Месяц.HasValue).Any(x => new DateTime(x.Год, x.Месяц.Value, 1) < minDate))
			{
				result.AddEntityError(контракт, $"План оплаты контракта не может быть раньше месяца и года даты заключения контракта ({minDate:MM.yyyy})");
			}

			foreach (var оплата in планОплат.Where(x => x.Месяц.HasValue && x.ЭтапKey.EndDate.HasValue))
			{
				var месяц = new DateTime(оплата.Год, оплата.Месяц.Value, 1);

				// A payment month is taken as its first day, so a stage ending 10.05 accepts a May
				// payment and rejects a June one.
				if (месяц > оплата.ЭтапKey.EndDate.Value.Date)
				{
					result.AddEntityError(контракт, $"В этапе {оплата.ЭтапKey.EndDate:dd.MM.yyy} существует оплата после завершения этапа контракта ({месяц:MMMM yyyy})");
				}
			}

			return result;
		}
	}
}
