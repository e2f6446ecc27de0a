using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using MoreLinq;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.Лимиты
{
	public class ЭлементЛимитаTransformer : IЭлементЛимитаTransformer
	{
		private Func<IEnumerable<ЭлементЛимита>, IEnumerable<ЭлементЛимита>> FromTransformer;
		private Func<IEnumerable<ЭлементЛимита>, IEnumerable<ЭлементЛимита>> ToTransformer;

		public ЭлементЛимитаTransformer(СпособРаспределенияЛимитов способРаспределенияЛимитов)
		{
			// The chosen distribution method affects only ToTransformer; FromTransformer is
			// monthly in every case.
			FromTransformer = this.GetFromTransformer(способРаспределенияЛимитов);
			ToTransformer = this.GetToTransformer(способРаспределенияЛимитов);
		}

		/// <summary>
		/// Создать новое распределение лимитов в терминах ТА и ТФ, например, взять поквартальное распределение и преобразовать в помесячное
		/// </summary>
		public IEnumerable<ЭлементЛимита> Aggregate(IEnumerable<ЭлементЛимита> элементыЛимита)
		{
			return ToTransformer(элементыЛимита);
		}

		/// <summary>
		/// Создать новое распределение лимитов, например, взять поквартальное распределение и распределить его по месяцам
		/// </summary>
		public IEnumerable<ЭлементЛимита> Deaggregate(IEnumerable<ЭлементЛимита> элементыЛимита)
		{
			return FromTransformer(элементыЛимита);
		}

		private Func<IEnumerable<ЭлементЛимита>, IEnumerable<ЭлементЛимита>> GetToTransformer(СпособРаспределенияЛимитов распределениеЛимитов)
		{
			if (распределениеЛимитов == СпособРаспределенияЛимитов.Поквартально)
				return ЭлементЛимитаAggregator.ПоКварталам;

			if (распределениеЛимитов == СпособРаспределенияЛимитов.Помесячно)
				return ЭлементЛимитаAggregator.ПоМесяцам;

			if (распределениеЛимитов == СпособРаспределенияЛимитов.НаГод)
				return ЭлементЛимитаAggregator.НаГод;

			// Any other method falls back to monthly grouping.
			return ЭлементЛимитаAggregator.ПоМесяцам;
		}

		private Func<IEnumerable<ЭлементЛимита>, IEnumerable<ЭлементЛимита>> GetFromTransformer(СпособРаспределенияЛимитов распределениеЛимитов)
		{
			// Returns the monthly grouping whatever method is passed.
			return ЭлементЛимитаAggregator.ПоМесяцам;
		}
	}

	/// <summary>
	/// Выполняет перетяжение лимитов
	/// </summary>
	public static class ЭлементЛимитаAggregator
	{
		/// <summary>
		/// Перевести в поквартальную схему распределения с учетом переноса на следующий год
		/// </summary>
		public static IEnumerable<ЭлементЛимита> ПоКварталам(IEnumerable<ЭлементЛимита> лимиты)
		{
			// A list is reused as it is to avoid enumerating the input several times.
			var элементыЛимита = лимиты as List<ЭлементЛимита> ?? лимиты.ToList();
			var newList = new List<ЭлементЛимита>();

			var new1Квартал = элементыЛимита.Where(x => x.ЧастьГода.Is(ЧастьГода.Квартал_1, ЧастьГода.Январь, ЧастьГода.Февраль, ЧастьГода.Март)).Sum(x => x.Сумма);
			var new2Квартал = элементыЛимита.Where(x => x.ЧастьГода.Is(ЧастьГода.Квартал_2, ЧастьГода.Апрель, ЧастьГода.Май, ЧастьГода.Июнь)).Sum(x => x.Сумма);
			var new3Квартал = элементыЛимита.Where(x => x.ЧастьГода.Is(ЧастьГода.Квартал_3, ЧастьГода.Июль, ЧастьГода.Август, ЧастьГода.Сентябрь)).Sum(x => x.Сумма);
			var new4Квартал = элементыЛимита.Where(x => x.ЧастьГода.Is(ЧастьГода.Квартал_4, ЧастьГода.Октябрь, ЧастьГода.Ноябрь, ЧастьГода.Декабрь)).Sum(x => x.Сумма);
			// Amounts with no part of the year set are added to the first quarter; for example 100
			// undefined plus 50 in Q1 gives Q1 = 150.
			var new5Квартал = элементыЛимита.Where(x => x.ЧастьГода == ЧастьГода.НеДефинировано).Sum(x => x.Сумма);

			// The result always has exactly four quarters, zero-filled where empty; month elements
			// are counted in their quarter.
			newList.Add(new ЭлементЛимита(new1Квартал + new5Квартал, ЧастьГода.Квартал_1));
			newList.Add(new ЭлементЛимита(new2Квартал, ЧастьГода.Квартал_2));
			newList.Add(new ЭлементЛимита(new3Квартал, ЧастьГода.Квартал_3));
			newList.Add(new ЭлементЛимита(new4Квартал, ЧастьГода.Квартал_4));

			return newList;
		}

		/// <summary>
		/// Перевести в помесячную схему распределения с учетом переноса на следующий год
		/// </summary>
		public static IEnumerable<ЭлементЛимита> ПоМесяцам(IEnumerable<ЭлементЛимита> лимиты)
		{
			// Quarters move to their first month and undefined amounts to January; for example a
			// Q3 amount of 300 goes entirely to July.
			var частьГодаМесяцMap = new Dictionary<ЧастьГода, ЧастьГода>()
			{
				{ЧастьГода.Квартал_1, ЧастьГода.Январь},
				{ЧастьГода.НеДефинировано, ЧастьГода.Январь},
				{ЧастьГода.Квартал_2, ЧастьГода.Апрель},
				{ЧастьГода.Квартал_3, ЧастьГода.Июль},
				{ЧастьГода.Квартал_4, ЧастьГода.Октябрь}
			};

			// Months map to themselves; any other ЧастьГода value would throw KeyNotFoundException
			// in the lookup below.
			for (var месяц = ЧастьГода.Январь; месяц <= ЧастьГода.Декабрь; месяц++)
			{
				частьГодаМесяцMap.Add(месяц, месяц);
			}

			var newList = new List<ЭлементЛимита>();
			// Always returns twelve elements, January to December, with zeros where there is no
			// amount.
			for (var месяц = ЧастьГода.Январь; месяц <= ЧастьГода.Декабрь; месяц++)
			{
				// The loop variable is copied so each lambda keeps the month of its own pass.
				var copyМесяц = месяц;
				newList.Add(new ЭлементЛимита(
					лимиты.WithEnumerable().Where(x => x != null).Where(x => частьГодаМесяцMap[x.ЧастьГода] == copyМесяц).Sum(x => x.Сумма),
					месяц)
				);
			}
			return newList;
		}

		/// <summary>
		/// Перевести в годовую схему распределения лимитов
		/// </summary>
		public static IEnumerable<ЭлементЛимита> НаГод(IEnumerable<ЭлементЛимита> лимиты)
		{
			// Always gives one element with ЧастьГода.НеДефинировано, even for empty input, where
			// the sum is zero.
			yield return new ЭлементЛимита(лимиты.Sum(x => x.Сумма), ЧастьГода.НеДефинировано);
		}
	}

	public class ЭлементЛимитаComparer : IComparer<ЭлементЛимита>, IEqualityComparer<ЭлементЛимита>
	{
		/// <summary>
		/// Orders and equates only by ЧастьГода; the amounts are ignored, so two elements with
		/// different sums count as equal.
		/// </summary>
		public int Compare(ЭлементЛимита x, ЭлементЛимита y)
		{
			// Null sorts before any element.
			if (x == null)
			{
				if (y == null)
				{
					// If x is null and y is null, they're
					// equal. 
					return 0;
				}
				// If x is null and y is not null, y
				// is greater. 
				return -1;
			}
			// If x is not null...
			if (y == null)
				// ...and y is null, x is greater.
				return 1;

			// ...and y is not null, compare the 
			// parts of the year.
			return x.ЧастьГода.CompareTo(y.ЧастьГода);
		}

		public bool Equals(ЭлементЛимита x, ЭлементЛимита y)
		{
			return Compare(x, y) == 0;
		}

		public int GetHashCode(ЭлементЛимита obj)
		{
			// Throws on null, although Equals accepts null.
			return (int)obj.ЧастьГода;
		}
	}
}
