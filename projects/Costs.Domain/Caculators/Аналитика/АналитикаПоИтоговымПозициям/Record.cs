/*
 * Groups purchases that have contracts under a key made of final-position type, КБК, year and
 * customer, alongside the amount planned in the schedule for that key. AddЗакупка accepts a
 * purchase only if it has a contract, its single-supplier basis maps to this record's position
 * type, its customer matches, and its contract payment plan gives a nonzero sum for this КБК and
 * year. Each accepted purchase is stored with that sum, which feeds the contract total and the
 * remainder against the plan. Equality, hashing and ordering look only at the four key fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.Справочники;
using Mirivex.Domain;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоИтоговымПозициям
{
	public class Record : IEnumerable<Tuple<Закупка, decimal>>, IComparable<Record>
	{
		public ТипИтоговойПозиции ТипИтоговойПозиции { get; private set; }
		public КБКStub КБК { get; private set; }
		public int Год { get; private set; }
		public Заказчик Заказчик { get; private set; }
		public decimal ЗапланированоВПланГрафике { get; private set; }

		/// <summary>
		/// Filled only by AddЗакупка, in the order purchases are accepted; adding the same purchase
		/// twice stores two entries.
		/// </summary>
		private readonly List<Tuple<Закупка, decimal>> _закупкиСКонтрактами = new List<Tuple<Закупка, decimal>>();

		public Record(ТипИтоговойПозиции типИтоговойПозиции, КБКStub кбк, int год, Заказчик заказчик,
			decimal запланированоВПланГрафике)
		{
			ТипИтоговойПозиции = типИтоговойПозиции;
			КБК = кбк;
			Год = год;
			Заказчик = заказчик;
			ЗапланированоВПланГрафике = запланированоВПланГрафике;
		}

		public bool AddЗакупка(Закупка закупка)
		{
			if (закупка == null)
			{
				return false;
			}

			// проверка на тип
			if (закупка.Контракт == null || ОснованиеЗаключенияКонтрактаЕПToТипИтоговойПозицииMapping.Get(
				    закупка.ОснованиеЗаключенияКонтрактаЕП) !=
			    ТипИтоговойПозиции)
			{
				return false;
			}

			if (закупка.Заказчик != Заказчик)
			{
				return false;
			}

			// Keeps contract payment-plan lines whose КБК, converted through
			// КБКStubFactory.CreateStub, equals this КБК and whose year matches; a missing plan
			// gives 0. Example: lines of 100 for this year and 50 for another year sum to 100.
			var суммаПоКонтракту = закупка.Контракт?.ExplicitSpecifiedПланОплаты?
				.Where(x => Equals(КБКStubFactory.CreateStub(x.КБК), КБК))
				.Where(x => x.Год == Год)
				.Sum(x => x.СуммаВРублях) ?? 0m;

			// A zero sum, including lines that cancel out, rejects the purchase.
			if (суммаПоКонтракту != 0)
			{
				_закупкиСКонтрактами.Add(Tuple.Create(закупка, суммаПоКонтракту));
				return true;
			}

			return false;
		}

		public decimal СуммаПоКонтрактам()
		{
			return _закупкиСКонтрактами.Sum(x => x.Item2);
		}

		public decimal ОстатокПоКБК()
		{
			// Can go negative: a plan of 1000 with contracts totalling 1200 gives −200.
			return ЗапланированоВПланГрафике - СуммаПоКонтрактам();
		}

		public IEnumerator<Tuple<Закупка, decimal>> GetEnumerator()
		{
			return _закупкиСКонтрактами.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _закупкиСКонтрактами.GetEnumerator();
		}

		public int CompareTo(Record other)
		{
			// Sort order is year, then КБК with null first, then customer, then position type as
			// an integer.
			var result = Comparer<int>.Default.Compare(Год, other.Год);

			if (result != 0)
			{
				return result;
			}

			result = КБК == null ? (other.КБК == null ? 0 : -1) : КБК.CompareTo(other.КБК);

			if (result != 0)
			{
				return result;
			}

			result = EntityComparer<Заказчик>.Default.Compare(Заказчик, other.Заказчик);

			if (result != 0)
			{
				return result;
			}

			return Comparer<int>.Default.Compare((int) ТипИтоговойПозиции, (int) other.ТипИтоговойПозиции);
		}

		/// <summary>
		/// Ignores the planned amount and the stored purchases, matching GetHashCode.
		/// </summary>
		protected bool Equals(Record other)
		{
			return ТипИтоговойПозиции == other.ТипИтоговойПозиции && Equals(КБК, other.КБК) && Год == other.Год &&
				   Equals(Заказчик, other.Заказчик);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Exact runtime type check, so an instance of a derived type never equals a base
			// instance.
			if (obj.GetType() != GetType()) return false;
			return Equals((Record) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = (int) ТипИтоговойПозиции;
				hashCode = (hashCode * 397) ^ (КБК != null ? КБК.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ Год;
				hashCode = (hashCode * 397) ^ (Заказчик != null ? Заказчик.GetHashCode() : 0);
				return hashCode;
			}
		}
	}
}
