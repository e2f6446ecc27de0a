/*
 * Sums a contract's payment plan rows into aggregates keyed by KBK type, a code, year, month and
 * receipt code. Both methods are lazy iterators, so grouping runs only when the result is
 * enumerated. The first keys on a KBK or КОСГУ/КВР code. The second keys on the target article and
 * sums national project amounts.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПланыОплат;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
	public static class АгрегаторПланаОплатыКонтракта
	{
		public static IEnumerable<АгрегатПланаОплатыКонтракта> Агрегировать(List<ПланОплатыКонтракта> списокОплат,
			bool бюджетныеСредства,
			bool бюджетноеАвтономноеУнитарное)
		{
			// The full KBK code is the key only when funds are budgetary and the second flag is
			// false; otherwise the КОСГУ-or-КВР code is used, and ЭтоКбк records which was chosen.
			var братьКбк = бюджетныеСредства && !бюджетноеАвтономноеУнитарное;
			var группировка = списокОплат.GroupBy(x => new
			{
				ТипКБК = x.КБК.ТипКБК,
				КодКБКилиКВРилиКосгу = братьКбк ? x.КБК.Код : x.КБК.КодКОСГУИлиКВР,
				Год = x.Год,
				Месяц = x.Месяц,
				КодПоступления = x.КодПоступления
			});

			foreach (var agregation in группировка)
			{
				var key = agregation.Key;
				// Rows sharing a key merge, so two rows with 100 and 50 give one aggregate of 150.
				yield return new АгрегатПланаОплатыКонтракта
				{
					КодКБКилиКВРилиКосгу = key.КодКБКилиКВРилиКосгу,
					ТипКБК = key.ТипКБК,
					Год = key.Год,
					Месяц = key.Месяц,
					КодПоступления = key.КодПоступления,
					СуммаВРублях = agregation.Sum(x => x.СуммаВРублях),
					ЭтоКбк = братьКбк
				};
			}
		}

        private static string zerosArticle = new string('0', 10);
		public static IEnumerable<АгрегатПланаОплатыКонтракта> АгрегироватьПоTargetArticle(List<ПланОплатыКонтракта> списокОплат)
		{
			// Groups whose article equals the ten-zero string are dropped, while a null article
			// stays as its own group.
			var группировка = списокОплат.GroupBy(x => new
			{
				ТипКБК = x.КБК.ТипКБК,
				TargetArticle = x.КБК.TargetArticleOrNull,
				Год = x.Год,
				Месяц = x.Месяц,
				КодПоступления = x.КодПоступления
			})
            .Where(x => x.Key.TargetArticle != zerosArticle);

			foreach (var agregation in группировка)
			{
				var key = agregation.Key;
				
                // A null row or a null national project sum counts as 0.
                yield return new АгрегатПланаОплатыКонтракта
				{
					TargetArticle = key.TargetArticle,
					ТипКБК = key.ТипКБК,
					Год = key.Год,
					Месяц = key.Месяц,
					КодПоступления = key.КодПоступления,
					СуммаВРублях = agregation.Sum(x => x?.СуммаВРубляхНацПроект ?? 0),
				};
			}
		}
	}
}
