using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
	/// <summary>
	/// Статус плана закупок 223-ФЗ.
	/// </summary>
	/// <remarks>
	/// СтатусПлана	SubplanState	свойство со значениями из перечня	Да	Статус плана закупки	<list type="bullet">
	/// <item>Проект					</item>
	/// <item>Проект изменений					</item>
	/// <item>Утвержден					</item>
	/// <item>Не указано					</item>
	/// </list>
	/// </remarks>
	public enum СтатусПланаЗакупок223
	{
		/// <summary>
		/// [НеУказано] -> "Не указано"
		/// </summary>
		[Description("Не указано")]
		НеУказано = 0,
		/// <summary>
		/// [Проект] -> "Проект"
		/// </summary>
		[Description("Проект")]
		Проект = 1,
		/// <summary>
		/// [ПроектИзменений] -> "Проект изменений"
		/// </summary>
		[Description("Проект изменений")]
		ПроектИзменений = 2,
		/// <summary>
		/// [Утвержден] -> "Утвержден"
		/// </summary>
		[Description("Утвержден")]
		Утвержден = 3,
	}
}
