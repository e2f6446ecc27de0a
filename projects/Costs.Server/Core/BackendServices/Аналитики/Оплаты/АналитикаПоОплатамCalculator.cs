/*
 * Builds payment analytics rows for purchases by merging three sources per purchase: the notice's
 * payment plans, spread over twelve months; the contract's payment plans; and the actual payment
 * documents. For each purchase, the full set of distinct ОплатыKey values is collected first and
 * one empty АналитикаПоОплатамRecord is created per key. Then each source adds its amounts into
 * the record for its key, and records whose three sums are all zero are dropped. Key building and
 * adding share the same key logic, so every key an Add step looks up has already been created.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Справочники;
using System.Collections.Generic;
using System.Linq;
using System;
using Costs.Domain.Caculators.Аналитика;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices.Аналитики.Оплаты {
	public static class АналитикаПоОплатамCalculator {
		public class АналитикаПоОплатамException : Exception {
			public АналитикаПоОплатамException(string message) : base(message) {
			}
		}

		/// <summary>
		/// Flattens the rows of all purchases into one materialized array. An error in any purchase
		/// stops the whole run and is rethrown with that purchase's Id and the full text of the
		/// original exception.
		/// </summary>
		public static IReadOnlyList<АналитикаПоОплатамRecord> Extract(IList<Закупка> закупки, Dictionary<string, Статья> кодСтатьяDictionary = null) {
			return закупки.SelectMany(x => {
				try {
					return Extract(x, кодСтатьяDictionary);
				}
				catch (Exception ex) {
					throw new АналитикаПоОплатамException($"Ошибка обработки закупки #{x.Id}: {ex}");
				}
			}).ToArray();
		}

		/// <summary>
		/// Order matters: the dictionary is filled from GetDistinctKeys before any Add step,
		/// because the Add steps index it directly and a key missing there would throw
		/// KeyNotFoundException.
		/// </summary>
		static IEnumerable<АналитикаПоОплатамRecord> Extract(Закупка закупка, Dictionary<string, Статья> кодСтатьяDictionary) {
			var result = GetDistinctKeys(закупка, кодСтатьяDictionary).ToDictionary(x => x, x => new АналитикаПоОплатамRecord(x));

			var планыОплатИзвещение = закупка?.ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты;
			if (планыОплатИзвещение != null)
				AddПланыОплатыИзвещения(закупка, result, планыОплатИзвещение);

			var планыОплатКонтракт = закупка?.Контракт?.ExplicitSpecifiedПланОплаты;
			if (планыОплатКонтракт != null)
				AddПланыОплатыКонтракта(закупка, result, планыОплатКонтракт);

			var платежки = закупка?.Контракт?.GetДокументыОбОплате();
			if (платежки != null)
				AddПлатежки(закупка, result, платежки.ToList(), кодСтатьяDictionary);

			// Only the filtering of all-zero records is deferred; all sums are already accumulated
			// at this point.
			return result.Values.Where(x => !x.IsZero());
		}

		static void AddПлатежки(Закупка закупка, Dictionary<ОплатыKey, АналитикаПоОплатамRecord> result, IList<ДокументОбОплате> документыОбОплате, Dictionary<string, Статья> кодСтатьяDictionary) {
			foreach (var платежка in документыОбОплате) {
				foreach (var tuple in ExtractKeys(платежка, закупка, кодСтатьяDictionary)) {
					// Item2 is the amount that belongs to this key: the whole paid sum, or one
					// detail line's sum.
					result[tuple.Item1].AddДокументОбОплате(платежка, tuple.Item2);
				}
			}
		}

		static void AddПланыОплатыКонтракта(Закупка закупка, Dictionary<ОплатыKey, АналитикаПоОплатамRecord> result, ICollection<ПланОплатыКонтракта> планыОплатКонтракта) {
			foreach (var planOplatyKontrakta in планыОплатКонтракта) {
				var key = new ОплатыKey(planOplatyKontrakta, закупка);
				result[key].AddПланОплатыКонтракта(planOplatyKontrakta);
			}
		}

		/// <summary>
		/// Each notice plan is added twelve times, once per month key, and the record takes only
		/// that month's share from the plan.
		/// </summary>
		static void AddПланыОплатыИзвещения(Закупка закупка, Dictionary<ОплатыKey, АналитикаПоОплатамRecord> result, ICollection<ПланОплатыЗакупки> планыОплатИзвещения) {
			foreach (var planOplatyZakupki in планыОплатИзвещения) {
				for (int month = 1; month <= 12; month++) {
					var key = new ОплатыKey(planOplatyZakupki, закупка, month);
					result[key].AddПланОплатыИзвещение(planOplatyZakupki);
				}
			}
		}

		/// <summary>
		/// Distinct relies on ОплатыKey equality, so payments or plans that yield equal keys share
		/// one record and their sums add up.
		/// </summary>
		static IEnumerable<ОплатыKey> GetDistinctKeys(Закупка закупка, Dictionary<string, Статья> кодСтатьяDictionary) {
			return GetKeysFromИзвещение(закупка)
				.Concat(GetKeysFromКонтрактПланОплаты(закупка))
				.Concat(GetKeysFromКонтрактОплаты(закупка, кодСтатьяDictionary))
				.Distinct();
		}

		static IEnumerable<ОплатыKey> GetKeysFromИзвещение(Закупка закупка) {
			var list = закупка?.ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты;
			if (list == null) return Enumerable.Empty<ОплатыKey>();

			// Capacity is twelve keys per notice plan, matching the monthly loop below.
			var result = new List<ОплатыKey>(12 * list.Count);
			for (int month = 1; month <= 12; month++) {
				result.AddRange(
					list.Select(x => new ОплатыKey(x, закупка, month))
				);
			}
			return result;
		}

		static IEnumerable<ОплатыKey> GetKeysFromКонтрактПланОплаты(Закупка закупка) {
			var list = закупка?.Контракт?.ExplicitSpecifiedПланОплаты;
			if (list == null) return Enumerable.Empty<ОплатыKey>();
			return list.Select(x => new ОплатыKey(x, закупка));
		}

		static IEnumerable<ОплатыKey> GetKeysFromКонтрактОплаты(Закупка закупка, Dictionary<string, Статья> кодСтатьяDictionary) {
			var платежкиList = закупка?.Контракт?.GetДокументыОбОплате();
			if (платежкиList == null) return Enumerable.Empty<ОплатыKey>();
			// Produces the same keys that AddПлатежки later looks up, because both go through
			// ExtractKeys with the same dictionary.
			return платежкиList.SelectMany(x => ExtractKeys(x, закупка, кодСтатьяDictionary)).Select(x => x.Item1);
		}

		static IEnumerable<(ОплатыKey, decimal)> ExtractKeys(ДокументОбОплате платежка, Закупка закупка, Dictionary<string, Статья> кодСтатьяDictionary) {
			// A payment without detail lines yields a single key with no КБК, статья, ИФ,
			// подразделение or note; the amount is ФактическиОплачено, and Бюджет fills the fifth
			// and seventh key arguments.
			if (платежка.Детали.Count == 0) {
				yield return (new ОплатыKey(null, null, null, закупка, платежка.Бюджет, платежка.Дата.Month, платежка.Бюджет, null, платежка.НомерДокумента, платежка.Дата, null), платежка.ФактическиОплачено);
			}
			else {
				foreach (var детализация in платежка.Детали) {
					// The статья comes from the dictionary only when the code is non-empty and
					// present there; otherwise a new Статья is built from the raw code, even a
					// null or empty one.
					var стать = (!string.IsNullOrEmpty(детализация.Статья) && кодСтатьяDictionary?.ContainsKey(детализация.Статья) == true) ? кодСтатьяDictionary[детализация.Статья] : new Статья(детализация.Статья);
					// Each detail line gets its own key and amount, so a payment with three lines
					// spreads its sums over up to three records.
					yield return (new ОплатыKey(КБКStubFactory.CreateКБКForStub(детализация.КБК), стать, детализация.ИФ, закупка, платежка.Дата.Year, платежка.Дата.Month, платежка.Дата.Year, детализация.Подразделение, платежка.НомерДокумента, платежка.Дата, платежка.Примечание), детализация.Сумма);
				}
			}
		}
	}
}
