using System;
using System.Linq;
using Costs.Domain.EisMappings;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Costs.Domain.Контракты;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// VAT entered either as a rouble amount or as a percent; СпособРасчетаНДС says which, and the
	/// methods convert to the other form.
	/// </summary>
	public class НДС {
		/// <summary>
		/// Значение НДС
		/// </summary>
		public virtual decimal? ЗначениеНДС {
			get;
			set;
		}

		/// <summary>
		/// Способ расчета НДС
		/// </summary>
		public virtual СпособРасчетаНДС СпособРасчетаНДС {
			get;
			set;
		}

		/// <summary>
		/// Вычисление НДС в рублях
		/// </summary>
		/// <param name="отСуммы">Исходная сумма для вычисления НДС</param>
		/// <param name="decimals">Число знаков после запятой в вычисляемой сумме</param>
		/// <returns>Сумма НДС</returns>
		public virtual decimal? ЗначениеНДСВРублях(decimal? отСуммы, int decimals = 2) {
			decimal? значение = ЗначениеНДС;
			if (!значение.HasValue) {
				return null;
			}
			// A rouble value is returned as entered and ignores the sum; any other method yields
			// null.
			if(СпособРасчетаНДС == СпособРасчетаНДС.Рубли) {
				return ЗначениеНДС;
			} else if(СпособРасчетаНДС == СпособРасчетаНДС.Проценты) {
				return РасчетНДСHelper.ИзПроцентовВРубли(отСуммы, ЗначениеНДС, decimals);
			}
			return null;
		}

		/// <summary>
		/// Вычисление НДС в процентах
		/// </summary>
		/// <param name="отСуммы">Исходная сумма для вычисления НДС</param>
		/// <returns>Процент НДС</returns>
		public virtual decimal? ЗначениеНДСВПроцентах(decimal? отСуммы) {
			// Unlike the rouble method, a null value is not caught here; the helper returns null
			// for it.
			if(СпособРасчетаНДС == СпособРасчетаНДС.Рубли) {
				return РасчетНДСHelper.ИзРублейВПроценты(отСуммы, ЗначениеНДС);
			} else if(СпособРасчетаНДС == СпособРасчетаНДС.Проценты) {
				return ЗначениеНДС;
			}
			return null;
		}
	};

	/// <summary>
	/// Помощник для операций с НДС
	/// </summary>
	public static class РасчетНДСHelper {

		/// <summary>
		/// Максимально возможная ставка НДС
		/// </summary>
		public const int MaxНДС = 22;

		/// <summary>
		/// Получение НДС в процентах из НДС в рублях
		/// </summary>
		/// <param name="сумма">Исходная сумма</param>
		/// <param name="величинаНдсВРублях">Сумма НДС в рублях</param>
		/// <returns>Процент НДС</returns>
		public static decimal? ИзРублейВПроценты(decimal? сумма, decimal? величинаНдсВРублях) {
			// Null when the VAT-inclusive sum is zero or equals the VAT, because the formula would
			// divide by zero; a missing VAT also gives null.
			if(!сумма.HasValue || сумма == 0 || !величинаНдсВРублях.HasValue || сумма == величинаНдсВРублях)
				return null;

			// ИзВ = (  Сумма /  (Сумма - ВНдсВРублях) - 1) * 100
			// Сумма - факт. сумма контракта, ВНдсВРублях - введеное значение НДС
			return Math.Round((сумма.Value / (сумма.Value - величинаНдсВРублях.Value) - 1) * 100, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Получение НДС в рублях из НДС в процентах
		/// </summary>
		/// <param name="сумма">Исходная сумма</param>
		/// <param name="величинаНдсВПроцентах">Введеный процент НДС</param>
		/// <param name="decimals">Число знаков после запятой в вычисляемой сумме</param>
		/// <returns>Сумма НДС</returns>
		public static decimal? ИзПроцентовВРубли(decimal? сумма, decimal? величинаНдсВПроцентах, int decimals = 2) {
			// VAT is extracted from a VAT-inclusive sum: 120 at 20 percent gives 120 − 120 / 1.2 =
			// 20.00.
			if(сумма != null && величинаНдсВПроцентах != null) {
				return Math.Round(сумма.Value - сумма.Value / (1 + величинаНдсВПроцентах.Value / 100),
					decimals, MidpointRounding.AwayFromZero);
			}
			return null;
		}

		/// <summary>
		/// Получение суммы без НДС
		/// </summary>
		/// <param name="сумма">Исходная сумма</param>
		/// <param name="ставкаНДС">Ставка НДС</param>
		/// <param name="decimals">Число знаков после запятой в вычисляемом результате.</param>
		/// <returns>Сумма без НДС</returns>
		public static decimal? ОчиститьСуммуОтНДС(decimal? сумма, decimal? ставкаНДС, int decimals = 2) {
			// A null rate leaves the sum unchanged, as though there were no VAT.
			if(!сумма.HasValue) {
				return null;
			}
			if(!ставкаНДС.HasValue) {
				return сумма;
			}
			decimal? стоимость = сумма;
			decimal? ндсРасчетное = ИзПроцентовВРубли(сумма, ставкаНДС, decimals);
			// The result is 120 − 20 = 100, so it is rounded as the VAT part was.
			return стоимость - ндсРасчетное;
		}

		/// <summary>
		/// Получение суммы без НДС
		/// </summary>
		/// <param name="сумма">Исходная сумма</param>
		/// <param name="ставкаНДС">Ставка НДС</param>
		/// <param name="decimals">Число знаков после запятой в вычисляемом результате.</param>
		/// <returns>Сумма без НДС</returns>
		public static decimal? ОчиститьСуммуОтНДС(decimal? сумма, СтавкиНДС ставкаНДС, int decimals = 2) {
			return ОчиститьСуммуОтНДС(сумма, СтавкаНДСЧислом(ставкаНДС), decimals);
		}

		/// <summary>
		/// Получение ставки НДС в процентах
		/// </summary>
		/// <returns>Ставка НДС в процентах</returns>
		public static decimal? СтавкаНДСЧислом(this СтавкиНДС? ставкиНДС) {
			if(!ставкиНДС.HasValue) {
				return null;
			}
			// A rate without a numeric attribute, such as a no-VAT rate, gives null.
			var attribute = ставкиНДС.Value.GetAttribute<EisNumericValueAttribute>();
			return attribute?.Value;
		}

		/// <summary>
		/// Сравнение ставки НДС
		/// </summary>
		/// <param name="x">Первая ставка</param>
		/// <param name="y">Вторая ставка</param>
		/// <returns>Результат сравнения</returns>
		public static int CompareСтавкиНДС(СтавкиНДС? x, СтавкиНДС? y) {
			var key1 = SortKeyСтавкиНДС(x);
			var key2 = SortKeyСтавкиНДС(y);
			return key1.CompareTo(key2);
		}

		/// <summary>
		/// A null rate sorts last, and a rate without a number sorts before all numeric rates.
		/// </summary>
		private static decimal SortKeyСтавкиНДС(СтавкиНДС? value) {
			if(!value.HasValue) {
				return decimal.MaxValue;
			}
			return СтавкаНДСЧислом(value) ?? decimal.MinValue;
		}

		/// <summary>
		/// Преобразование процента для выгрузки
		/// </summary>
		/// <param name="процент">Процент</param>
		/// <returns>Преобразованное значение</returns>
		public static string ПреобразоватьСтавкуНдсДляВыгрузки(decimal? процент) {
			// A null percent maps to БезНДС, and a percent with no matching rate gets the enum's
			// default value.
			СтавкиНДС ставкаНДС = ЧислоСтавкойНдс(процент);
			return ПреобразоватьСтавкуНдсДляВыгрузки(ставкаНДС);
		}

		/// <summary>
		/// Преобразование значения ставки НДС
		/// </summary>
		/// <param name="ставка">Ставка НДС</param>
		/// <returns>Преобразованное значение</returns>
		public static string ПреобразоватьСтавкуНдсДляВыгрузки(СтавкиНДС ставка) {
			// Throws if the rate has no EisCodeAttribute, because the result of GetAttribute is
			// used without a null check.
			return ставка.GetAttribute<EisCodeAttribute>().Code;
		}

		/// <summary>
		/// Ставка НДС в виде перечисления (поиск по ставкам НДС в числах)
		/// </summary>
		/// <param name="val"> Значение, по которому идет поиск по ставкам НДС </param>
		/// <returns> Ставка НДС в виде перечисления </returns>
		public static СтавкиНДС ЧислоСтавкойНдс(decimal? val) {
			if(val == null) {
				return СтавкиНДС.БезНДС;
			}
			var values = (СтавкиНДС[]) Enum.GetValues(typeof(СтавкиНДС));
			// Matches on the exact decimal value; the first enum value carrying it wins.
			var result = values.FirstOrDefault(x => СтавкаНДСЧислом(x) == val);
			return result;
		}
	}
}
