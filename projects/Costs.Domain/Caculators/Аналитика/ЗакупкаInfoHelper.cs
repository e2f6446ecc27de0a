/*
 * Turns a list of procurements into SourceInfo items and treats a null list as empty. As an
 * iterator, it runs only when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Mirivex.Clr;

namespace Costs.Domain.Caculators.Аналитика
{
	public static class ЗакупкаInfoHelper
	{
		public static IEnumerable<SourceInfo> GetAll(IList<Закупка> закупки)
		{
			var коллекция = закупки ?? new List<Закупка>();
			// Groups procurements that have a non-blank plan-schedule position number and keeps,
			// for each number, the one with the latest publication date. A procurement without
			// explicit planning counts as having the default date.
			var соответствиеПозициИФактическойЗакупке = коллекция.
				Select(x => new {Закупка = x, РеестровыйНомерПозиции = x.ИнформацияОбИнтеграцииСООС.With(xx => xx.НомерПозицииВПланГрафике)}).
				Where(x => !string.IsNullOrWhiteSpace(x.РеестровыйНомерПозиции)).
				GroupBy(x => x.РеестровыйНомерПозиции).
				Select(g => g.MaxBy(x => x.Закупка.ExplicitSpecifiedПланированиеЗакупки != null ? x.Закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации : (DateTime?)default(DateTime))).
				ToDictionary(x => x.РеестровыйНомерПозиции, x => x.Закупка);


			var найденоСоответствие = new HashSet<string>();
			foreach (var закупкаЗаПределами in коллекция.Where(x => !найденоСоответствие.Contains(x.ИнформацияОбИнтеграцииСООС.With(xx => xx.НомерПозицииВПланГрафике))))
			{
				yield return new SourceInfo(закупкаЗаПределами);
			}
		}
	}
}
