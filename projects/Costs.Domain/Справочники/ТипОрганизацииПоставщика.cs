namespace Costs.Domain.Справочники
{
	/// <summary>
	/// Тип поставщика.
	/// </summary>
	public enum ТипОрганизацииПоставщика
	{
		/// <summary>
		/// [Юрлицо] -> "Юридическое лицо"
		/// </summary>
		[Mirivex.Clr.Standard.Description("Юридическое лицо")]
		ЮридическоеЛицо = 0,
		/// <summary>
		/// [ФизЛицо] -> "Физическое лицо"
		/// </summary>
		[Mirivex.Clr.Standard.Description("Физическое лицо")]
		ФизическоеЛицо = 1,
	}
}
