/*
 * Enumerates how a procurement participant states a characteristic's value in an application. Each
 * member carries its ЕИС code plus short and full texts, and the value is stored in one byte.
 */
using System.ComponentModel;

using Costs.Domain.EisMappings;

namespace Costs.Domain.Характеристики
{
	/// <summary>
	/// Numeric values run from 0 to 5 while ЕИС codes run from 1 to 6, so КонкретноеЗначение is 1
	/// in code but "2" in ЕИС. Convert through EisCode, never by the number.
	/// </summary>
	public enum ИнструкцияХарактеристики : byte
	{
		/// <summary>
		/// Uses System.ComponentModel.Description, not the Mirivex attribute used elsewhere.
		/// </summary>
		[EisCode("1"), Description("Диапазон значений"), FullDescription("Участник закупки указывает в заявке диапазон значений характеристики")]
		Диапазон,
		[EisCode("2"), Description("Конкретное значение"), FullDescription("Участник закупки указывает в заявке конкретное значение характеристики")]
		КонкретноеЗначение,
		[EisCode("3"), Description("Только одно значение"), FullDescription("Участник закупки указывает в заявке только одно значение характеристики")]
		ОдноЗначение,
		[EisCode("4"), Description("Одно или несколько значений"), FullDescription("Участник закупки указывает в заявке одно или несколько значений характеристики")]
		НесколькоЗначений,
		[EisCode("5"), Description("Все значения"), FullDescription("Участник закупки указывает в заявке все значения характеристики")]
		ВсеЗначения,
		[EisCode("6"), Description("Не может изменяться"), FullDescription("Значение характеристики не может изменяться участником закупки")]
		НеИзменяется
	};
}
