using System;

namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Помощник в расчёте НДС и стоимости без ндс
	/// </summary>
	public static class РасчетНДСHelper
	{

		/// <summary>
		/// Рассчёт процентов НДС из рублей НДС
		/// </summary>
		/// <param name="сумма"></param>
		/// <param name="величинаНдсВРублях"></param>
		/// <returns></returns>
		public static decimal? ИзРублейВПроценты(decimal? сумма, decimal? величинаНдсВРублях)
		{
			// Percent from VAT roubles, e.g. sum 120 with 20 roubles VAT: 120/100 − 1 = 0.2, times
			// 100 = 20. Zero sum or VAT equal to the whole sum would divide by zero, so null is
			// returned.
			if (сумма != null && сумма != 0 && величинаНдсВРублях != null && сумма != величинаНдсВРублях)
				return ((сумма / (сумма - величинаНдсВРублях)) - 1) * 100;
			return null;
		}

		/// <summary>
		/// Рассчёт рублей НДС из процентов НДС
		/// </summary>
		/// <param name="сумма"></param>
		/// <param name="величинаНдсВПроцентах"></param>
		/// <param name="decimals"></param>
		/// <returns></returns>
		public static decimal? ИзПроцентовВРубли(decimal? сумма, decimal? величинаНдсВПроцентах, int decimals = 2)
		{
			if (сумма == null || величинаНдсВПроцентах == null)
				return null;
			// VAT is extracted from a gross amount: 120 at 20% gives 120 − 120/1.2 = 20, rounded
			// half away from zero to the requested decimals.
			return Math.Round((сумма.Value) - ((сумма.Value) / (1 + величинаНдсВПроцентах.Value / 100)), decimals,
				MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Определяет сумму без НДС из суммы с НДС. Зная сумму цены контракта с НДС и величину ставки НДС и рассчитывает
		/// сумму контракта без НДС
		/// </summary>
		/// <param name="сумма">Сумма с НДС</param>
		/// <param name="ставкаНДС">Ставка НДС в процентах (может быть 0)</param>
		/// <param name="decimals"></param>
		/// <returns>Возвращает сумму без ндс, или null, если не указана величина ставки</returns>
		public static decimal? ОчиститьСуммуОтНДС(decimal? сумма, decimal? ставкаНДС, int decimals = 2)
		{
			if (сумма == null)
				return null;
			// A null rate means no VAT, so the gross sum is returned as the net sum rather than
			// null.
			if (ставкаНДС == null)
				return сумма;
			
			// Net is gross minus the rounded VAT, so net plus VAT always reproduces the gross
			// exactly.
			return (сумма) - (ИзПроцентовВРубли(сумма, ставкаНДС, decimals));
		}

        /// <summary>
        /// Определяет сумму без НДС из суммы с НДС. Зная сумму цены контракта с НДС и величину ставки НДС и рассчитывает
        /// сумму контракта без НДС [Suppliers_17 (84388)] 
        /// </summary>
        /// <param name="сумма">Сумма с НДС</param>
        /// <param name="ставкаНДС">Ставка НДС в процентах (может быть 0)</param>
        /// <param name="decimals"></param>
        /// <returns>Возвращает сумму без ндс, или null, если не указана величина ставки</returns>
        public static decimal? ОчиститьСуммуОтНДС(decimal? сумма, СтавкиНДС ставкаНДС, int decimals = 2)
		{
			return ОчиститьСуммуОтНДС(сумма, СтавкаНДСЧислом(ставкаНДС), decimals);
		}

		/// <summary>
		/// Рассчёт величины процентной ставки НДС в числовом выражении для перечисления <see cref="СтавкиНДС" />
		/// </summary>
		/// <param name="ставкиНДС"></param>
		/// <returns></returns>
		public static decimal? СтавкаНДСЧислом(СтавкиНДС ставкиНДС)
		{
		    const int ставкаПять = 5;
		    const int ставкаСемь = 7;
		    const int ставкаДесять = 10;
		    const int ставкаВосемнадцать = 18;
		    const int ставкаДвадцать = 20;
            switch (ставкиНДС)
			{
				// БезНДС maps to null, distinct from a 0% rate, so callers treat it as "no VAT
				// applies".
				case СтавкиНДС.БезНДС:
					return null;
				case СтавкиНДС._0:
					return 0m;
				case СтавкиНДС._5:
					return ставкаПять;
				case СтавкиНДС._7:
					return ставкаСемь;
				case СтавкиНДС._10:
					return ставкаДесять;
				case СтавкиНДС._18:
					return ставкаВосемнадцать;
				case СтавкиНДС._20:
					return ставкаДвадцать;
				//НДС 18/118 не поддерживаем по согласованию с ДО [Suppliers_17 (84388)] 
				default:
					throw new ArgumentException("Неподдерживаемая ставка НДС");
            }
		}

		/// <summary>
		/// Преобразование ставки НДС в числовом выражении в значение перечисления СтавкиНДС 
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static СтавкиНДС ЧислоСтавкойНдс(decimal? val)
		{
			// Inverse of СтавкаНДСЧислом: null maps back to БезНДС; only the exact values listed
			// are accepted, others throw.
			if (val == null)
				return СтавкиНДС.БезНДС;
			switch (val)
			{
				case 0:
					return СтавкиНДС._0;
				case 5:
					return СтавкиНДС._5;
				case 7:
					return СтавкиНДС._7;
				case 10:
					return СтавкиНДС._10;
				case 18:
					return СтавкиНДС._18;
				case 20:
					return СтавкиНДС._20;
                //НДС 18/118 не поддерживаем по согласованию с ДО [Suppliers_17 (84388)] 
            }
		    throw new ArgumentException("Неподдерживаемая ставка НДС");
		}
	}
}
