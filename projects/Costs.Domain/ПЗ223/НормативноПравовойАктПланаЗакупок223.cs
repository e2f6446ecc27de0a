using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
	/// <summary>
	/// Нормативно-правовой акт плана закупок 223-ФЗ.
	/// </summary>
	/// <remarks>
	/// нпа_код	Code	строка (до 255 символов)	Да	Код НПА	<list type="bullet">
	/// <item>Постановление Правительства РФ от 17.09.2012 № 932			GENERAL</item>
	/// </list>	4.5
	/// </remarks>
	public enum НормативноПравовойАктПланаЗакупок223
	{
		/// <summary>
		/// [GENERAL] -> "Постановление Правительства РФ от 17.09.2012 № 932"
		/// </summary>
		[Description("Постановление Правительства РФ от 17.09.2012 № 932")]
		Общий = 0,
	}
}
