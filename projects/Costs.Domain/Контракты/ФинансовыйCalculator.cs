/*
 * Wraps a year and a list of financial figures so that filters can be chained. Every filter
 * returns a new calculator with the same year and a new filtered list, leaving the original
 * untouched, and Сумма totals whatever is left.
 */
using System;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using MoreLinq;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Контракты
{
	public class ФинансовыйCalculator
	{
		readonly int год;
		readonly IList<ФинансовыйПоказатель> показатели;

		public ФинансовыйCalculator(int год, IList<ФинансовыйПоказатель> показатели)
		{
			this.год = год;
			this.показатели = показатели;
		}


		public ФинансовыйCalculator Filter(IItemFilter<ФинансовыйПоказатель> filter)
		{
			return new ФинансовыйCalculator(год, показатели.Where(filter.Подходит).ToList());
		}

		public ФинансовыйCalculator Filter(Func<ФинансовыйПоказатель, bool> filter)
		{
			return Filter(new SimpleFilter<ФинансовыйПоказатель>(filter));
		}

		public ФинансовыйCalculator СОплатойВТекущемГоду
		{
			// The current year is matched against the dimension's budget year, not against its
			// period.
			get { return Filter(x => x.ФинансовоеИзмерение.Бюджет == год); }
		}

		public decimal Сумма()
		{
			return показатели.Sum(x => x.Сумма);
		}

		public ФинансовыйCalculator ИсточникКонтракт
		{
			get { return Источник(ФинансовыйИсточник.Контракт); }
		}

		public ФинансовыйCalculator ИсточникЗакупка
		{
			get { return Источник(ФинансовыйИсточник.Закупка); }
		}

		public ФинансовыйCalculator БезФиктивных
		{
			get { return Filter(x => IsКБКНеопределен(x.ФинансовоеИзмерение.КБК) == false); }
		}

		public ФинансовыйCalculator Фиктивные
		{
			get { return Filter(x => IsКБКНеопределен(x.ФинансовоеИзмерение.КБК)); }
		}

		bool IsКБКНеопределен(КБК кбк)
		{
			// ВидРасхода "000" marks an undetermined КБК; a figure whose dimension has a null КБК
			// would throw here.
			return object.Equals(кбк.ВидРасхода, "000");
		}

		public IList<ФинансовыйПоказатель> Показатели
		{
			get {return показатели;}
		}

		ФинансовыйCalculator Источник(ФинансовыйИсточник источник)
		{
			return Filter(x => x.ФинансовыйИсточник == источник);
		}
	}
}
