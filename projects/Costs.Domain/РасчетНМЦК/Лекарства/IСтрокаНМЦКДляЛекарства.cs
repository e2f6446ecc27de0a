using Mirivex.Domain;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
	/// <summary>
	/// Строка из отдела ЛП.
	/// </summary>
	public interface IСтрокаНМЦКДляЛекарства: IValidable
	{
		/// <summary>
		/// ...в данном Расчете НМЦК.
		/// </summary>
		int? Order { get; set; }

		/// <summary>
		/// Наименование объекта закупки.
		/// </summary>
		string НаименованиеТРУ { get; set; }

		/// <summary>
		/// Ед. измерения.
		/// </summary>
		ReadonlyСправочники.ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

		/// <summary>
		/// Цена поставщика 1.
		/// </summary>
		ЦенаЛекарства Цена1 { get; set; }

		/// <summary>
		/// Цена поставщика 2.
		/// </summary>
		ЦенаЛекарства Цена2 { get; set; }

		/// <summary>
		/// Цена поставщика 3.
		/// </summary>
		ЦенаЛекарства Цена3 { get; set; }

		/// <summary>
		/// Дополнительные цены
		/// </summary>
		System.Collections.Generic.List<ЦенаЛекарства> ДопЦены { get; set; }

		/// <summary>
		/// Количество ед. измерения.
		/// </summary>
		decimal? Количество { get; set; }

		/// <summary>
		/// Код ОКПД2 или КТРУ. Original format.
		/// </summary>
		string Код { get; }

		/// <summary>
		/// Тип добавленного кода: окпд2 или ктру
		/// </summary>
		КлассификаторКода КлассификаторКода { get; }

		/// <summary>
		/// НМЦК для данной строки. Если данные не полные, то можно получить null.
		/// </summary>
		decimal? НМЦК { get; }

		/// <summary>
		/// Сумма данной строки для извещения.
		/// </summary>
		decimal? СуммаДляИзвещения { get; }
		/// <summary>
		/// Prices are exposed as plain decimals, so a caller cannot tell which supplier slot a
		/// value came from. Do not assume the list order matches Цена1, Цена2, Цена3 and then
		/// ДопЦены.
		/// </summary>
		System.Collections.Generic.IList<decimal> GetСуммы();
		/// <summary>
		/// Takes the whole price set at once. The parameter is named суммы, but it holds
		/// ЦенаЛекарства items, not totals.
		/// </summary>
		void LoadЦены(System.Collections.Generic.List<ЦенаЛекарства> суммы);
		/// <summary>
		/// The code and its classifier are set together, so Код and КлассификаторКода are never
		/// updated apart from each other.
		/// </summary>
		void SetКод(string окпд2OrКтру, КлассификаторКода классификаторКода);
	}
}
