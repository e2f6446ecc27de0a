using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
	/// <summary>
	/// Статус закупки (позиции плана закупок 223-ФЗ).
	/// </summary>
	/// <remarks>
	/// СтатусПозиции	SubplanPositionState	свойство со значениями из перечня	Да	Статус позиции	<list type="bullet">
	/// <item>Размещена					</item>
	/// <item>Аннулирована					</item>
	/// <item>Изменена					</item>
	/// <item>Новая					</item>
	/// <item>Не указано					</item>
	/// </list>
	/// </remarks>
	public enum СтатусЗакупки
	{
		/// <summary>
		/// [НеУказано] -> "Не указано"
		/// </summary>
		[Description("Не указано")]
		НеУказано = 0,
		/// <summary>
		/// [Новая] -> "Новая"
		/// </summary>
		[Description("Новая")]
		Новая = 1,
		/// <summary>
		/// [Размещена] -> "Размещена"
		/// </summary>
		[Description("Размещена")]
		Размещена = 2,
		/// <summary>
		/// [Изменена] -> "Изменена"
		/// </summary>
		[Description("Изменена")]
		Изменена = 3,
		/// <summary>
		/// [Аннулирована] -> "Аннулирована"
		/// </summary>
		[Description("Аннулирована")]
		Аннулирована = 4,
	}
}
