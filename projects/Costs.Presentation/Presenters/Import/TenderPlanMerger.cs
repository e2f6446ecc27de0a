/*
 * Copies Статья and ИсточникФинансирования from database payment plans onto the matching ЕИС
 * plans, for both ordinary and special purchase positions. Unlike the string keys in
 * ПланГрафикЗакупокMerger, matching here uses key objects whose equality compares КБК code and
 * type, Год and the total sum. The ЕИС collection is the first parameter and the base collection
 * the second.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.ПГ;

namespace Costs.Presentation.Presenters.Import
{
	public static class TenderPlanMerger
	{
		public static void MergeПланыОплат(IEnumerable<ПланОплатыПГ> изЕИС, IEnumerable<ПланОплатыПГ> изБазы)
		{
			// Each ЕИС plan looks up its base counterpart by key and is left unchanged when none
			// is found; Подразделение is not copied here.
			var planSbuLookup = изБазы.ToLookup(x => new ПланОплатыKey(x));
			foreach (var plan in изЕИС)
			{
				var текущийПланИзБД = planSbuLookup[new ПланОплатыKey(plan)].SingleOrDefaultSafe();
				if (текущийПланИзБД != null)
				{
					plan.Статья = текущийПланИзБД.Статья;
					plan.ИсточникФинансирования = текущийПланИзБД.ИсточникФинансирования;
				}
			}
		}


		public static void MergeПланыОплатОсобыхППГ(ISet<ПланОплатыОсобойППГ> изЕИС, ISet<ПланОплатыОсобойППГ> изБазы)
		{
			var planSbuLookup = изБазы.ToLookup(x => new ПланОплатыОсобойППГKey(x));
			foreach (var plan in изЕИС)
			{
				var текущийПланИзБД = planSbuLookup[new ПланОплатыОсобойППГKey(plan)].SingleOrDefaultSafe();
				if (текущийПланИзБД != null)
				{
					plan.Статья = текущийПланИзБД.Статья;
					plan.ИсточникФинансирования = текущийПланИзБД.ИсточникФинансирования;
				}
			}
		}

		internal class ПланОплатыKey
		{
			public readonly КБК КБК;
			public readonly int Год;
			public readonly decimal ОбщаяСумма;
			public readonly ИсточникФинансирования ИсточникФинансирования;
			public ПланОплатыKey(ПланОплатыПГ x)
			{
				КБК = x.КБК;
				Год = x.Год;
				ОбщаяСумма = x.ОбщаяСумма;
				ИсточникФинансирования = x.ИсточникФинансирования;
			}

			#region Methods

			/// <summary>
			/// Two null КБК are equal, and a null and a non-null one are not; otherwise both Код
			/// and ТипКБК must match.
			/// </summary>
			bool КБКAreEqual(КБК x, КБК y)
			{
				if (x == null && y == null)
					return true;
				
				if (x == null || y == null)
					return false;

				return x.Код == y.Код && x.ТипКБК == y.ТипКБК;
			}

			/// <summary>
			/// Decimal comparison ignores scale, so 1.0 and 1.00 count as equal sums.
			/// </summary>
			bool ОбщаяСуммаAreEqual(decimal x, decimal y)
			{
				return x == y;
			}

			#endregion

			#region Equals
			protected bool Equals(ПланОплатыKey other)
			{
				return КБКAreEqual(КБК, other.КБК)
					   && Год == other.Год
					   && ОбщаяСуммаAreEqual(ОбщаяСумма, other.ОбщаяСумма);
			}

			public override bool Equals(object obj)
			{
				if (obj == null) return false;
				if (ReferenceEquals(this, obj)) return true;
				if (obj.GetType() != this.GetType()) return false;
				return Equals((ПланОплатыKey)obj);
			}

			/// <summary>
			/// The hash uses only the КБК code and Год, which equal keys always share. Plans that
			/// differ only in ТипКБК or sum land in one bucket and are told apart by Equals. For
			/// example, Год 1 with no КБК hashes to 0 * 397 ^ 1 = 1.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					return ((КБК != null ? КБК.Код.GetHashCode() : 0) * 397) ^ Год;
				}
			}
			#endregion
		}

		/// <summary>
		/// Uses the same matching rules as ПланОплатыKey, built from a special purchase's payment
		/// plan with its ОбщаяСумма stored as Сумма.
		/// </summary>
		internal class ПланОплатыОсобойППГKey
		{
			public readonly КБК КБК;
			public readonly int Год;
			public readonly decimal Сумма;

			public ПланОплатыОсобойППГKey(ПланОплатыОсобойППГ x)
			{
				КБК = x.КБК;
				Год = x.Год;
				Сумма = x.ОбщаяСумма;
			}


			#region Methods
			bool КБКAreEqual(КБК x, КБК y)
			{
				if (x == null && y == null)
					return true;

				if (x == null || y == null)
					return false;
				return x.Код == y.Код && x.ТипКБК == y.ТипКБК;
			}

			bool ОбщаяСуммаAreEqual(decimal x, decimal y)
			{
				return x == y;
			}

			#endregion

			#region Equals
			protected bool Equals(ПланОплатыОсобойППГKey other)
			{
				return КБКAreEqual(КБК, other.КБК)
					   && Год == other.Год
					   && ОбщаяСуммаAreEqual(Сумма, other.Сумма);
			}
			public override bool Equals(object obj)
			{
				if (obj == null) return false;
				if (ReferenceEquals(this, obj)) return true;
				if (obj.GetType() != this.GetType()) return false;
				return Equals((ПланОплатыОсобойППГKey)obj);
			}

			public override int GetHashCode()
			{
				unchecked
				{
					return ((КБК != null ? КБК.Код.GetHashCode() : 0) * 397) ^ Год;
				}
			}
			#endregion
		}
	}

}
