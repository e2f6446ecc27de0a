/*
 * Picks an execution's ordinal within its stage: an explicit number wins, otherwise it is derived
 * from the stage's other executions, by their highest known number or by order of latest delivery
 * or payment date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Clr;
using Costs.Domain.Контракты;

namespace Costs.Domain.Закупки {
	public static class ИсполнениеParamsGuess
	{
		public static int GuessOrdinalNumber(
			[NotNull] ИнформацияОбИсполнении исполнение, 
			[CanBeNull] IEnumerable<ИнформацияОбИсполнении> всеИсполнения)
		{
			if (исполнение == null)
				throw new ArgumentNullException(nameof(исполнение));

			// Explicit numbers are returned without consulting the other executions.
			if (исполнение.НомерИсполненияВРамкахЭтапа != null)
				return исполнение.НомерИсполненияВРамкахЭтапа.Value;

			var etalonList = всеИсполнения
				.WithEnumerable()
				.Except(исполнение.AsEnumerable())
				.Where(x => x.IsSameЭтап(исполнение))
				.ToList();

			// No other executions share the stage, so this one is first.
			if (etalonList.Count == 0)
				return 1;

			// Max over int? skips nulls and gives null when every number is missing.
			var maxPossibleValue = etalonList.Select(x => x.НомерИсполненияВРамкахЭтапа)
				.Where(x => x != null)
				.Max();

			if (etalonList.Any(x => x.НомерИсполненияВРамкахЭтапа == null &&
			                        (!x.ДокументыОПоставке.WithEnumerable().IsEmpty() ||
			                         !x.ДокументыОбОплате.WithEnumerable().IsEmpty())) ||
			    maxPossibleValue == null)
			{
				var maxNumber = (maxPossibleValue ?? 0) + 1;

				var датаПоставкиИлиОплаты = GetМаксимальнаяДатаПоставкиИлиОплаты(исполнение);
				if (датаПоставкиИлиОплаты == null)
					return maxNumber;

				// Others without dates yield null and are never counted; e.g. a known max of 2
				// sets the floor at 3, and four earlier-dated others give 5.
				var number = etalonList
					.Select(GetМаксимальнаяДатаПоставкиИлиОплаты)
					.Count(x => x < датаПоставкиИлиОплаты) + 1;

				return Math.Max(number, maxNumber);
			}
			else
			{
				return maxPossibleValue.Value + 1;
			}
		}

		/// <summary>
		/// Null when there are no delivery or payment documents.
		/// </summary>
		private static DateTime? GetМаксимальнаяДатаПоставкиИлиОплаты(ИнформацияОбИсполнении x) => 
			x.ДокументыОПоставке.WithEnumerable().Select(xx => xx.Дата)
				.Concat(x.ДокументыОбОплате.WithEnumerable().Select(xx => xx.Дата))
				.Cast<DateTime?>()
				.Max();
	}
}
