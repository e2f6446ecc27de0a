using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
	/// <summary>
	/// Тип объекта закупки (позиции плана закупки 223-ФЗ).
	/// </summary>
	/// <remarks>
	/// ТипПредмета:					
	/// ТипОбъектаЗакупки	МодельДанных	-	свойство со значениями из перечня	Да	Тип объекта закупки	<list type="bullet">
	///    <item>Товар</item>
	///    <item>Работа</item>
	///    <item>Услуга</item>
	///    <item>Не указано</item>
	/// </list>Перечень значений:
	/// <list type="bullet">
	///     <item>Товар					</item>
	///     <item>Работа					</item>
	///     <item>Услуга					</item>
	///     <item>Не указано					</item>
	///  </list>
	/// </remarks>
	public enum ТипОбъектаЗакупки
	{
		/// <summary>
		/// [НеУказано] -> "Не указано"
		/// </summary>
		[Description("Не указано")]
		НеУказано = 0,
		/// <summary>
		/// [Товар] -> "Товар"
		/// </summary>
		[Description("Товар")]
		Товар = 1,
		/// <summary>
		/// [Работа] -> "Работа"
		/// </summary>
		[Description("Работа")]
		Работа = 2,
		/// <summary>
		/// [Услуга] -> "Услуга"
		/// </summary>
		[Description("Услуга")]
		Услуга = 3,
	}
}
