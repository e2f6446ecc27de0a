/*
 * Supplies named, ready-made filters over Закупка records for reports, each exposed as a static
 * property whose getter builds a new filter object on every read, so callers never share a filter
 * instance. Most properties chain ЗакупкаFilter calls with ТипРазмещения, ПодтипРазмещения or
 * ОснованиеЗаключенияКонтрактаЕП values. The rest wrap a lambda in SimpleFilter through Filter.
 * And joins two filters into an AndFilters, and conditions are evaluated only when Подходит is
 * called on an item.
 */
using System;
using Mirivex.Domain.Standard_1_2;
using static Mirivex.Domain.Standard_1_2.ТипРазмещения;
using static Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.Domain
{
	public static class ReportFilters
	{
		public static IItemFilter<Закупка> КонкурсОткрытый { get { return new ЗакупкаFilter().
			ТипРазмещения(ТипРазмещения.Конкурс)
			.ПодтипРазмещения(ПодтипРазмещения.Открытый); } }
		public static IItemFilter<Закупка> КонкурсЗакрытый { get { return new ЗакупкаFilter().
			ТипРазмещения(ТипРазмещения.Конкурс)
			.ПодтипРазмещения(ПодтипРазмещения.Закрытый); } }
		
		/// <summary>
		/// Chains ТипРазмещения for ЕдинственныйПоставщик with КромеОснованийЗаключенияКонтрактаЕП
		/// given both МалыйОбъём values; the До100 variant below passes only МалыйОбъём700Рублей.
		/// </summary>
		public static IItemFilter<Закупка> ЕдинственныйПоставщикКромеМалогоОбъёма
		{
			get
			{
				return new ЗакупкаFilter().ТипРазмещения(ТипРазмещения.ЕдинственныйПоставщик).
					КромеОснованийЗаключенияКонтрактаЕП(МалыйОбъём700Рублей, МалыйОбъём300Рублей);
			}
		}

		public static IItemFilter<Закупка> ЕдинственныйПоставщикКромеМалогоОбъёмаДо100
		{
			get
			{
				return new ЗакупкаFilter().ТипРазмещения(ТипРазмещения.ЕдинственныйПоставщик).
					КромеОснованийЗаключенияКонтрактаЕП(МалыйОбъём700Рублей);
			}
		}

		public static IItemFilter<Закупка> ЕдинственныйПоставщик
		{
			get
			{
				// Passes two values to one ТипРазмещения call: ЕдинственныйПоставщик and
				// ЕдинственныйПоставщикСтруктурныхПодразделений, the latter imported through the
				// static using.
				return new ЗакупкаFilter().ТипРазмещения(ТипРазмещения.ЕдинственныйПоставщик,
					ЕдинственныйПоставщикСтруктурныхПодразделений);
			}
		}

		//только ЕП 4 и 5 пункты
		public static IItemFilter<Закупка> МалыйОбъем { get
		{
			return new ЗакупкаFilter().ТипРазмещения(ТипРазмещения.ЕдинственныйПоставщик,
				ЕдинственныйПоставщикСтруктурныхПодразделений)
				.ОснованияЗаключенияКонтрактаЕП(
				МалыйОбъём700Рублей, МалыйОбъём300Рублей);
		} }

		/// <summary>
		/// Unlike МалыйОбъем above, this filter and the next chain no ТипРазмещения call, so only
		/// the ОснованияЗаключенияКонтрактаЕП call shapes them.
		/// </summary>
		public static IItemFilter<Закупка> МалыйОбъемДо600ЕП
		{
			get
			{
				return new ЗакупкаFilter().ОснованияЗаключенияКонтрактаЕП(
					МалыйОбъём700Рублей);
			}
		}

		public static IItemFilter<Закупка> МалыйОбъемДо600
		{
			get
			{
				return new ЗакупкаFilter().ОснованияЗаключенияКонтрактаЕП(
					МалыйОбъём300Рублей);
			}
		}

		public static IItemFilter<Закупка> ЗапросКотировок { get { return new ЗакупкаFilter().
			ТипРазмещения(ТипРазмещения.Котировки); } }

		/// <summary>
		/// Returns a ЗакупкаFilter with no conditions chained onto it.
		/// </summary>
		public static IItemFilter<Закупка> Все { get { return new ЗакупкаFilter(); } }

		public static IItemFilter<Закупка> АукционОткрытый { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Аукцион)
			.ПодтипРазмещения(ПодтипРазмещения.Открытый); } }
		public static IItemFilter<Закупка> АукционЗакрытый { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Аукцион)
			.ПодтипРазмещения(ПодтипРазмещения.Закрытый); } }
		public static IItemFilter<Закупка> АукционВЭлектроннойФорме { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Аукцион)
			.ВЭлектроннойФорме(); } }
		public static IItemFilter<Закупка> КонкурсВЭлектроннойФорме { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Конкурс)
			.ВЭлектроннойФорме(); } }
		public static IItemFilter<Закупка> КонкурсЗакрытыйДвухэтапный { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Конкурс)
			.ПодтипРазмещения(ПодтипРазмещения.ЗакрытыйДвухэтапный); } }
		public static IItemFilter<Закупка> КонкурсОткрытыйСОграниченнымУчастием { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Конкурс)
			.ПодтипРазмещения(ПодтипРазмещения.СОграниченнымУчастием); } }
		public static IItemFilter<Закупка> КонкурсОткрытыйДвухэтапный { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Конкурс)
			.ПодтипРазмещения(ПодтипРазмещения.Двухэтапный); } }
		public static IItemFilter<Закупка> КонкурсЗакрытыйСОграниченнымУчастием { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Конкурс)
			.ПодтипРазмещения(ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием); } }
		public static IItemFilter<Закупка> ЗапросПредложений { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.ЗапросПредложений); } }
		public static IItemFilter<Закупка> ЗапросПредложенийВЭлектроннойФорме { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.ЗапросПредложений).ВЭлектроннойФорме(); } }

		public static IItemFilter<Закупка> Конкурс { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Конкурс); } }

		public static IItemFilter<Закупка> Аукцион { get { return new ЗакупкаFilter()
			.ТипРазмещения(ТипРазмещения.Аукцион); } }

		/// <summary>
		/// Matches only when РезультатПроведения equals one of the two
		/// КонтрактБудетЗаключенСЕдинственнымПоставщиком values.
		/// </summary>
		public static IItemFilter<Закупка> ЗаключенКонтрактПоНесостоявшейсяПроцедуре { get { return Filter(x =>
			x.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком ||
			x.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию); } }

		/// <summary>
		/// This predicate and the next test the same reference for null with opposite operators, so
		/// any item one matches the other rejects.
		/// </summary>
		public static IItemFilter<Закупка> ПовторнаяЗакупка { get { return Filter(x => x.ПланированиеЗакупки.ПовторноРазмещаемаяЗакупка != null); } }
		public static IItemFilter<Закупка> НеПовторнаяЗакупка { get { return Filter(x => x.ПланированиеЗакупки.ПовторноРазмещаемаяЗакупка == null); } }
		public static IItemFilter<Закупка> РазмещениеПоЗапросу { get
			{
				// Passes both Котировки and ЗапросПредложений to a single ТипРазмещения call.
				return new ЗакупкаFilter().ТипРазмещения(ТипРазмещения.Котировки, ТипРазмещения.ЗапросПредложений);
			}
		}

		/// <summary>
		/// Stores the delegate as given; it is invoked on each Подходит call and its results are
		/// not cached.
		/// </summary>
		public static IItemFilter<Закупка> Filter(Func<Закупка, bool> filter)
		{
			return new SimpleFilter<Закупка>(filter);
		}
		
		/// <summary>
		/// The &amp;&amp; short-circuits, so РезультатПроведения is read only when
		/// ExplicitSpecifiedПроведениеЗакупки is non-null; a null there means no match.
		/// </summary>
		public static IItemFilter<Закупка> КонтрактПоСогласованию { get { return Filter(x => x.ExplicitSpecifiedПроведениеЗакупки != null && 
			x.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию); } }

		/// <summary>
		/// Extension method for chaining, e.g.
		/// ReportFilters.Конкурс.And(ReportFilters.ПовторнаяЗакупка); repeated And calls nest
		/// AndFilters on the left.
		/// </summary>
		public static IItemFilter<Закупка> And(this IItemFilter<Закупка> left, IItemFilter<Закупка> right)
		{
			return new AndFilters<Закупка>(left, right);
		}
	}

	/// <summary>
	/// Matches an item only when both filters match; left.Подходит runs first and right.Подходит is
	/// skipped when left returns false.
	/// </summary>
	class AndFilters<T> : IItemFilter<T>
	{
		private readonly IItemFilter<T> left;
		private readonly IItemFilter<T> right;

		public AndFilters(IItemFilter<T> left, IItemFilter<T> right)
		{
			this.left = left;
			this.right = right;
		}
		public bool Подходит(T item)
		{
			return left.Подходит(item) && right.Подходит(item);
		}
	}

	class SimpleFilter<T> : IItemFilter<T>
	{
		private readonly Func<T, bool> filter;

		public SimpleFilter(Func<T, bool> filter)
		{
			this.filter = filter;
		}

		public bool Подходит(T item)
		{
			return filter(item);
		}
	}
}
