/*
 * Builds payment-analytics records for a list of purchases. The list is expanded through
 * ЗакупкаInfoHelper.GetAll into source entries, each processed by Extract(SourceInfo), and any
 * exception is rethrown with the purchase id. For one source, keys are gathered from notice
 * payment plans, contract payment plans, payment documents, plan-schedule position plans and
 * final-position plans, deduplicated, and turned into one Record each. Every plan item and payment
 * document is then offered to every record, and records that stay empty are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Mirivex.Clr;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам
{
	public static class АналитикаПоОплатамCalculator
	{
		public class АналитикаПоОплатамException : Exception
		{
			public АналитикаПоОплатамException(string message) : base(message)
			{
			}
		}

		/// <summary>
		/// SelectMany is deferred, so processing and any wrapped exception happen during
		/// enumeration, not at this call.
		/// </summary>
		public static IEnumerable<Record> Extract(IList<Закупка> закупки)
		{
			return ЗакупкаInfoHelper.GetAll(закупки)
				.SelectMany(x =>
				{
					try
					{
						return Extract(x);
					}
					catch (Exception e)
					{
						// The message includes the whole inner exception text, stack trace
						// included.
						throw new АналитикаПоОплатамException($"Ошибка обработки закупки #{x.Закупка.Id}: {e}");
					}
				});
		}

		#region Private

		/// <summary>
		/// Records must exist before amounts are added, since each item is passed to all of them;
		/// with n records and m items this makes n × m calls, and each record's Add method has to
		/// ignore items that don't belong to its key.
		/// </summary>
		public static IEnumerable<Record> Extract(SourceInfo закупкаInfo)
		{
			var result = new List<Record>(
				GetDistinctKeys(закупкаInfo).Select(x => new Record(x)));

			// A null chain means there is no notice plan, and that step is skipped.
			var извещение = закупкаInfo.Закупка.With(x => x.ExplicitSpecifiedПланированиеЗакупки)
				.With(x => x.ExplicitSpecifiedПланыОплаты);

			if (извещение != null)
			{
				foreach (var item in извещение)
				{
					result.ForEach(x => x.AddПланОплатыИзвещение(item));
				}
			}

			var контрактПланОплаты = закупкаInfo.Закупка.With(x => x.Контракт)
				.With(x => x.ExplicitSpecifiedПланОплаты);

			if (контрактПланОплаты != null)
			{
				foreach (var item in контрактПланОплаты)
				{
					result.ForEach(x => x.AddПланОплатыКонтракта(item));
				}
			}

			var документыОбОплатах = закупкаInfo.Закупка.With(x => x.Контракт)
				.With(x => x.GetДокументыОбОплате());

			if (документыОбОплатах != null)
			{
				foreach (var документОбОплате in документыОбОплатах)
				{
					result.ForEach(z => { z.AddДокументОбОплате(документОбОплате); });
				}
			}

			var ппг = закупкаInfo.ПозицияПланГрафика?.ПланыОплаты;

			if (ппг != null)
			{
				foreach (var item in ппг)
				{
					result.ForEach(x => x.AddПланОплатыПозицияПГ(item));
				}
			}

			// Filters the built list, keeping records for which IsEmpty reports false.
			return result.Where(x => !x.IsEmpty());
		}

		private static IEnumerable<Key> GetDistinctKeys(SourceInfo закупкаInfo)
		{
			// Distinct uses Key equality, so matching keys from different sources merge into one
			// record.
			return GetKeysFromИзвещение(закупкаInfo)
				.Concat(GetKeysFromКонтрактПланОплаты(закупкаInfo))
				.Concat(GetKeysFromКонтрактОплаты(закупкаInfo))
				.Concat(GetKeysFromПозицияПГ(закупкаInfo))
				.Concat(GetKeysFromИтоговаяППГ(закупкаInfo))
				.Distinct();
		}

		private static IEnumerable<Key> GetKeysFromИзвещение(SourceInfo закупкаInfo)
		{
			var извещение = закупкаInfo.Закупка.With(x => x.ExplicitSpecifiedПланированиеЗакупки)
				.With(x => x.ExplicitSpecifiedПланыОплаты);

			if (извещение == null)
			{
				return Enumerable.Empty<Key>();
			}

			// Each notice plan item gives one key per month 1 to 12, e.g. 3 items make 36 keys
			// before Distinct.
			var result = new List<Key>(12 * извещение.Count);

			for (var month = 1; month <= 12; month++)
			{
				result.AddRange(извещение.Select(x => new Key(x, закупкаInfo, month)));
			}

			return result;
		}

		private static IEnumerable<Key> GetKeysFromКонтрактПланОплаты(SourceInfo закупкаInfo)
		{
			var контрактПланыОплаты =
				закупкаInfo.Закупка.With(x => x.Контракт).With(x => x.ExplicitSpecifiedПланОплаты);

			if (контрактПланыОплаты == null)
			{
				return Enumerable.Empty<Key>();
			}

            return контрактПланыОплаты.Select(x => new Key(x, закупкаInfo));
        }

		private static IEnumerable<Key> GetKeysFromКонтрактОплаты(SourceInfo закупкаInfo)
		{
			var оплаты =
				закупкаInfo.Закупка.With(x => x.Контракт).With(x => x.GetДокументыОбОплате());

			if (оплаты == null)
			{
				return Enumerable.Empty<Key>();
			}

            return оплаты.Select(x => new Key(x, закупкаInfo));
		}

		private static IEnumerable<Key> GetKeysFromПозицияПГ(SourceInfo закупкаInfo)
		{
			var планыОплаты = закупкаInfo.ПозицияПланГрафика.With(x => x.ПланыОплаты);

			if (планыОплаты == null)
			{
				return Enumerable.Empty<Key>();
			}

			return планыОплаты.Select(x => new Key(x, закупкаInfo));
		}

		private static IEnumerable<Key> GetKeysFromИтоговаяППГ(SourceInfo закупкаInfo)
		{
			var planы = закупкаInfo.ИтоговаяПозиция?.ПланыОплаты;

			if (planы == null)
			{
				return Enumerable.Empty<Key>();
			}

			return planы.Select(x => new Key(x, закупкаInfo));
		}

		#endregion
	}
}
