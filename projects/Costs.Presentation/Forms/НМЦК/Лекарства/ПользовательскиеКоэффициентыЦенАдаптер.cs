namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// Maps the numbered price columns of a medicine calculation onto the row's prices: the first
	/// prices are the row's own fixed properties, every later one is an element of ДопЦены.
	/// </summary>
	public static class ПользовательскиеКоэффициентыЦенАдаптер
	{
		/// <summary>
		/// Number of fixed price columns (Цена 1 to Цена 3) before the extra prices, so "Цена 4"
		/// is ДопЦены[0].
		/// </summary>
		public const int ДопИндекстовРеестрЦен = 3;
	}
}
