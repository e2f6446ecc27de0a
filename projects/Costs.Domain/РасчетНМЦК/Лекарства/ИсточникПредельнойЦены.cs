namespace Costs.Domain.РасчетНМЦК.Лекарства
{
	/// <summary>
	/// Источник для справочной цены.
	/// </summary>
	public enum ИсточникПредельнойЦены
	{
		/// <summary>
		/// [0] -> "grpoz"
		/// </summary>
		Grpoz = 0,
		/// <summary>
		/// [1] -> "esklp"
		/// </summary>
		Esklp = 1,
	}
}
