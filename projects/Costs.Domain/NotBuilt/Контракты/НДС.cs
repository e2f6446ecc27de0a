namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Ставка и способ расчёта НДС
	/// </summary>
	public class НДС
	{
		public virtual decimal? ЗначениеНДС { get; set; }

		public virtual СпособРасчетаНДС СпособРасчетаНДС { get; set; }

		/// <summary>
		/// Ставка НДС в рублях
		/// </summary>
		/// <param name="отСуммы">Сумма с НДС</param>
		/// <param name="decimals"></param>
		/// <returns>Сумма НДС</returns>
		public virtual decimal? ЗначениеНДСВРублях(decimal? отСуммы, int decimals = 2)
		{
			// Without a value the method returns null whatever the calculation mode.
			if (ЗначениеНДС == null)
				return null;
			switch (СпособРасчетаНДС)
			{
				case СпособРасчетаНДС.Рубли:
					// In rouble mode the stored value is the VAT itself and отСуммы is ignored.
					return ЗначениеНДС;
				case СпособРасчетаНДС.Проценты:
					return РасчетНДСHelper.ИзПроцентовВРубли(отСуммы, ЗначениеНДС, decimals);
				default:
					return null;
			}
		}

		/// <summary>
		/// Ставка НДС в процентах
		/// </summary>
		/// <param name="отСуммы"></param>
		/// <returns></returns>
		public virtual decimal? ЗначениеНДСВПроцентах(decimal? отСуммы)
		{
			// Unlike the rouble method there is no early null check; a null value passes through
			// both branches as null.
			switch (СпособРасчетаНДС)
			{
				case СпособРасчетаНДС.Рубли:
					return РасчетНДСHelper.ИзРублейВПроценты(отСуммы, ЗначениеНДС);
				case СпособРасчетаНДС.Проценты:
					return ЗначениеНДС;
				default:
					return null;
			}
		}
	}
}
