/*
 * Holds a list of Закупка items for one reporting period (year plus a quarter, a year-to-quarter
 * range or a half-year) and narrows it through chained filter properties. Each filter copies the
 * period settings and the sum calculator into a new ЗакупкиCalculator built over the matching
 * items, so the receiver's list is left unchanged. Not sets a one-shot flag on the receiver that
 * the next Filter call consumes to invert its predicate. The terminal members count the items,
 * total them through IСуммаCalculator, or turn them into contract, application or financial
 * calculators.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Caculators
{
	
	public class ЗакупкиCalculator : IEnumerable<Закупка>
	{
		public int Год { get; private set; }
		public readonly int ВключительноПоКвартал;
		public readonly bool СНачалаГода;
		public readonly bool ЗаПолугодие;
		public readonly int Полугодие;
		protected readonly IСуммаCalculator суммаCalculator;
		/// <summary>
		/// One-shot inversion flag set by Not and cleared by the next Filter call; it stays set
		/// until a Filter call happens, whatever other members are used in between.
		/// </summary>
		bool not;

		public КонтрактыCalculator Контракты
		{
			get
			{
				// Items without a contract are skipped; ЗаПолугодие and Полугодие are not passed
				// on, so the contracts calculator gets only the year, quarter and СНачалаГода
				// settings.
				return new КонтрактыCalculator(Год, ВключительноПоКвартал, СНачалаГода, закупки.Where(x=>x.Контракт != null).Select(x=>x.Контракт), суммаCalculator);
			}
		}

		public ЗаявкиCollection Заявки
		{
			get
			{
				// Flattens the applications of every item into one collection.
				return new ЗаявкиCollection(закупки.SelectMany(x=>x.ПроведениеЗакупки.GetЗаявки()));
			}

		}

		/// <summary>
		/// AddRange in the constructor copies the incoming sequence at once, so a lazy Where passed
		/// by Filter is evaluated once, when the new calculator is built.
		/// </summary>
		protected readonly System.Collections.Generic.List<Закупка> закупки = new System.Collections.Generic.List<Закупка>();
		
		public ЗакупкиCalculator(int год, int включительноПоКвартал, bool сНачалаГода, bool заПолугодие, int полугодие, IEnumerable<Закупка> закупки, IСуммаCalculator суммаCalculator)
		{
			ВключительноПоКвартал = включительноПоКвартал;
			this.суммаCalculator = суммаCalculator;
			this.закупки.AddRange(закупки);
			СНачалаГода = сНачалаГода;
			ЗаПолугодие = заПолугодие;
			Полугодие = полугодие;
			Год = год;
		}
		
		/// <summary>
		/// Wraps the service in a new СуммаCalculatorОбщая and passes it on to the main
		/// constructor.
		/// </summary>
		public ЗакупкиCalculator(int год, int включительноПоКвартал, bool сНачалаГода, bool заПолугодие, int полугодие, IEnumerable<Закупка> закупки, Costs.Domain.ReadonlyСправочники.ВидРасходаService видРасходаService) : this(год, включительноПоКвартал, сНачалаГода, заПолугодие, полугодие, закупки, new СуммаCalculatorОбщая(видРасходаService))
		{
		}

		public ЗакупкиCalculator ПроведеныВОтчетномПериоде
		{
			get
			{
				return Filter(ПроведенаВОтчетномПериоде);
			}
		}

		public ЗакупкиCalculator КонтрактЗаключенВОтчетномПериоде
		{
			get
			{
				return Filter(x => x.Контракт != null && this.ДатаУказанаИВходитВОтчетныйПериод(x.Контракт.ДатаЗаключения));
			}
		}

		public ЗакупкиCalculator КонтрактНеБудетЗаключен
		{
			get
			{
				return Filter(x => x.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен);
			}
		}

		public ЗакупкиCalculator КонтрактРасторгнут
		{
			get
			{
				return Filter(x => x.Контракт != null && x.Контракт.Расторгнут);
			}
		}

		public ЗакупкиCalculator КонтрактЗаключенИлиБудет
		{
			get
			{
				return Filter(x => x.ПроведениеЗакупки.КонтрактТочноБудетЗаключен);
			}
		}

		public ЗакупкиCalculator ОпубликованыВОтчетномПериоде
		{
			get
			{
				return Filter(x => ДатаУказанаИВходитВОтчетныйПериод(x.ПланированиеЗакупки.ДатаПубликации));
			}
		}

		public ЗакупкиCalculator Непроведённые
		{
			get
			{
				return Filter(x => !x.ПроведениеЗакупки.Проведена && x.Контракт == null);
			}
		}

		public ЗакупкиCalculator КромеНесостоявшихся
		{
			get
			{
				return Filter(x => !x.ПроведениеЗакупки.Несостоялась);
			}
		}

		public ЗакупкиCalculator КонтрактЗаключен
		{
			get
			{
				return Filter(x => x.Контракт != null);
			}
		}

		public ЗакупкиCalculator Not
		{
			get
			{
				// Returns the same instance, so the inversion applies to whichever filter is
				// called next on it, e.g. calc.Not.КонтрактЗаключен keeps the items with Контракт
				// == null.
				not = true;
				return this;
			}
		}

		public ФинансовыйCalculator ПланОплатыСУчетомЭкономииПоИспользуемомуБюджету
		{
			get
			{
				// Each item is mapped by the static ПоИспользуемомуБюджету factory and the results
				// are flattened and materialised before the ФинансовыйCalculator is built for Год.
				var показатели = закупки.Select(Costs.Domain.Контракты.ФинансовыеПоказателиCalculator.ПоИспользуемомуБюджету).SelectMany(x => x.GetПоказателиПланаОплатЗакупкиСЗаменойНаПланОплатКонтракта()).ToList();
				return new Costs.Domain.Контракты.ФинансовыйCalculator(Год, показатели);
			}
		}

		public ФинансовыйCalculator ПланОплатыСУчетомЭкономииПоФактическойОплате
		{
			get
			{
				// Same pipeline as above, but it uses the ПоФактическойОплате factory to build the
				// indicators.
				var показатели = закупки.Select(Costs.Domain.Контракты.ФинансовыеПоказателиCalculator.ПоФактическойОплате).SelectMany(x => x.GetПоказателиПланаОплатЗакупкиСЗаменойНаПланОплатКонтракта()).ToList();
				return new Costs.Domain.Контракты.ФинансовыйCalculator(Год, показатели);
			}
		}

		public ФинансовыйCalculator ФактическиеОплатыУчетомЭкономии
		{
			get
			{
				// Takes actual payments by contract rather than payment plans, still through the
				// ПоФактическойОплате factory.
				var показатели = закупки.Select(Costs.Domain.Контракты.ФинансовыеПоказателиCalculator.ПоФактическойОплате).SelectMany(x => x.GetПоказателиФактическойОплатыПоКонтрактам()).ToList();
				return new Costs.Domain.Контракты.ФинансовыйCalculator(Год, показатели);
			}
		}

		public ФинансовыйCalculator ПланОплатыПоИспользуемомуБюджету
		{
			get
			{
				// Plain payment plan, with no replacement by the contract's payment plan.
				var показатели = закупки.Select(Costs.Domain.Контракты.ФинансовыеПоказателиCalculator.ПоИспользуемомуБюджету).SelectMany(x => x.GetПоказателиПланаОплат()).ToList();
				return new Costs.Domain.Контракты.ФинансовыйCalculator(Год, показатели);
			}
		}

		bool ПроведенаВОтчетномПериоде(Закупка x)
		{
			// For ВнутреннееСобытие or Другой placement with a 41ФЗ or 44ФЗ basis, only the
			// contract conclusion date counts; with no contract the date is null and the item is
			// excluded.
			if (x.СпособЗакупки?.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ВнутреннееСобытие || x.СпособЗакупки?.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.Другой)
			{
				if (x.ОснованиеЗаключенияКонтрактаЕП == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.НаОсновании41ФЗ || x.ОснованиеЗаключенияКонтрактаЕП == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.НаОсновании44ФЗ)
				{
					return ДатаУказанаИВходитВОтчетныйПериод(x.Контракт?.ДатаЗаключения);
				}

			}
			// Otherwise the holding date is used, and the contract conclusion date is the fallback
			// when the holding date is null.
			return ДатаУказанаИВходитВОтчетныйПериод(x.ПроведениеЗакупки.ДатаПроведения ?? x.Контракт?.ДатаЗаключения);
		}

		/// <summary>
		/// Null dates and dates outside Год are rejected first. СНачалаГода takes precedence over
		/// ЗаПолугодие, and the remaining case requires an exact quarter match.
		/// </summary>
		bool ДатаУказанаИВходитВОтчетныйПериод(DateTime? date)
		{
			if (date == null)
			{
				return false;
			}
			if (date.Value.Year != Год)
			{
				return false;
			}
			if (СНачалаГода)
			{
				// Year-to-date range: with ВключительноПоКвартал 2, a date whose Quarter() is 1 or
				// 2 passes and one whose Quarter() is 3 fails.
				return date.Value.Quarter() <= ВключительноПоКвартал;
			}
			if (ЗаПолугодие)
			{
				// Half 1 covers months 1–6 and half 2 covers months 7–12. Any other Полугодие
				// value rejects every date.
				if (Полугодие == 1 && date.Value.Month <= 6)
				{
					return true;
				}
				if (Полугодие == 2)
				{
					return date.Value.Month >= 7;
				}
				return false;
			}
			return date.Value.Quarter() == ВключительноПоКвартал;
		}

		public ЗакупкиCalculator Filter(IItemFilter<Закупка> filter)
		{
			// Delegates to the Func overload, so a pending Not also inverts an IItemFilter.
			return Filter(filter.Подходит);
		}

		public ЗакупкиCalculator Filter(Func<Закупка, bool> filter)
		{
			if (not)
			{
				// Clearing the flag before recursing makes the inner call take the normal path, so
				// the predicate is negated exactly once.
				not = false;
				return Filter(x => !filter(x));
			}
			return new ЗакупкиCalculator(Год, ВключительноПоКвартал, СНачалаГода, ЗаПолугодие, Полугодие, закупки.Where(filter), суммаCalculator);
		}

		public ЗакупкиCalculator ОсобенностьЗакупки(ОсобенностьЗакупки особенностьЗакупки)
		{
			return Filter(x => IsЗакупкаПодходит(x.ПланированиеЗакупки, особенностьЗакупки));
		}

		/// <summary>
		/// Overload chosen by the IПланированиеЗакупки argument. A value with no case here throws
		/// ArgumentException.
		/// </summary>
		bool IsЗакупкаПодходит(IПланированиеЗакупки планированиеЗакупки, ОсобенностьЗакупки сЗакупкой)
		{
			switch (сЗакупкой)
			{
				case Costs.Domain.ОсобенностьЗакупки.Все:
					return true;
				case Costs.Domain.ОсобенностьЗакупки.ОрганизованныеСовместные:
					return планированиеЗакупки.СовместныеТорги == Costs.Domain.Закупки.СовместныеТорги.Организатор;
				case Costs.Domain.ОсобенностьЗакупки.УчастиеВСовместных:
					// Any participation other than Нет matches, so organisers are included here
					// too.
					return планированиеЗакупки.СовместныеТорги != Costs.Domain.Закупки.СовместныеТорги.Нет;
				case Costs.Domain.ОсобенностьЗакупки.СМПиСОНО:
					return планированиеЗакупки.ПреференцииИТребования.РазмещаетсяСМПиСОНОАгрегированное;
				case Costs.Domain.ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО:
					return планированиеЗакупки.ПреференцииИТребования.РазмещаетсяСМПиСОНОАгрегированное && планированиеЗакупки.ЗакупкаИнновационнойИВысокотехнологическойПродукции;
				case Costs.Domain.ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения:
					return планированиеЗакупки.ПреференцииИТребования.ПриоритетТоварамРоссийскогоПроисхождения;
				case Costs.Domain.ОсобенностьЗакупки.ЗакупкаИнновационнойТехнологии:
					return планированиеЗакупки.ЗакупкаИнновационнойИВысокотехнологическойПродукции;
				default:
					throw new ArgumentException("Необработанный случай");
			}
		}

		public ЗакупкиCalculator СтатусПроведения(ФильтрПроведенияЗакупки фильтрПроведенияЗакупки)
		{
			return Filter(x => IsЗакупкаПодходит(x, фильтрПроведенияЗакупки));
		}

		bool IsЗакупкаПодходит(Costs.Domain.Закупки.Закупка закупка, ФильтрПроведенияЗакупки соСтатусомЗакупки)
		{
			// The result is read once and shared by the cases that compare it.
			var result = закупка.ПроведениеЗакупки.РезультатПроведения;
			switch (соСтатусомЗакупки)
			{
				case ФильтрПроведенияЗакупки.Все:
					return true;
				case ФильтрПроведенияЗакупки.Несостоялась:
					return закупка.ПроведениеЗакупки.Несостоялась;
				case ФильтрПроведенияЗакупки.Состоялась:
					return !закупка.ПроведениеЗакупки.Несостоялась;
				case ФильтрПроведенияЗакупки.НесостоялсяБезДопущенныхЗаявокИДоговорНеЗаключенИНеБудет:
					return закупка.ПроведениеЗакупки.Несостоялась && закупка.ПроведениеЗакупки.GetЗаявки().Допущенные().IsEmpty() && закупка.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен;
				case ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудетПоПричинеУклоненияИлиОтказа:
					return закупка.ПроведениеЗакупки.Проведена && (result == РезультатПроведения.КонтрактНеБудетЗаключенЗаказчикОтказался || result == РезультатПроведения.КонтрактНеБудетЗаключенПоставщикУклонился);
				case ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудетПоПричинеУклонения:
					return закупка.ПроведениеЗакупки.Проведена && result == РезультатПроведения.КонтрактНеБудетЗаключенПоставщикУклонился;
				case ФильтрПроведенияЗакупки.НесостоялсяДоговорНеЗаключенИНеБудет:
					// This case checks закупка.Несостоялся, while the other cases read
					// Несостоялась from ПроведениеЗакупки.
					return закупка.Несостоялся && закупка.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен;
				case ФильтрПроведенияЗакупки.ПоданаОднаЗаявка:
					// Counts every submitted application, admitted or not.
					return закупка.ПроведениеЗакупки.GetЗаявки().Count() == 1;
				case ФильтрПроведенияЗакупки.ДоговорБудетЗаключенСЕдинственнойДопущеннойЗаявкой:
					return закупка.ПроведениеЗакупки.Проведена && (result == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком || result == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию);
				case ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет:
					return закупка.ПроведениеЗакупки.Проведена && закупка.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен;
				case ФильтрПроведенияЗакупки.Отменена:
					return закупка.ЗакупкаОтменена;
				default:
					throw new ArgumentException("Необработанный случай");
			}
		}

		public int Count()
		{
			return закупки.Count;
		}

		public decimal Сумма()
		{
			// The total is computed by the injected IСуммаCalculator over the current items.
			return суммаCalculator.НачальнаяСуммаЗакупки(закупки);
		}

		/// <summary>
		/// Appends other's items after this one's without removing duplicates. The result keeps
		/// this instance's period settings and sum calculator, and other's are ignored.
		/// </summary>
		public ЗакупкиCalculator Join(ЗакупкиCalculator other)
		{
			var items = new System.Collections.Generic.List<Закупка>();
			items.AddRange(закупки);
			items.AddRange(other.закупки);
			return new ЗакупкиCalculator(Год, ВключительноПоКвартал, СНачалаГода, ЗаПолугодие, Полугодие, items, суммаCalculator);
		}

		#region IEnumerable
		public IEnumerator<Закупка> GetEnumerator()
		{
			// Enumerates the underlying list directly, in the order the items were added.
			return закупки.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
	}
}
