/*
 * A Flags enum in which Преимущество 1, Ограничение 2, Запрет 4 and the two ВидПО members 8 and 16
 * combine bitwise, with Нет at 0.
 */
using System;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	[Flags]
	public enum ОграниченияПоНацРежиму {
		[Mirivex.Clr.Standard.Description("Нет")]
		Нет = 0,
		[Mirivex.Clr.Standard.Description("Преимущество")]
		Преимущество = 1,
		[Mirivex.Clr.Standard.Description("Ограничение")]
		Ограничение = 2,
		[Mirivex.Clr.Standard.Description("Запрет")]
		Запрет = 4,
		/// <summary>
		/// 5 equals Преимущество | Запрет (1 | 4), so that combination and this member are the same
		/// value, and this member has no Description.
		/// </summary>
		БезосновательногоОтказа = 5,
		[Mirivex.Clr.Standard.Description("Вид ПО со значениями ПП 731")]
		ВидПО_СоЗначенияПП731 = 8,
		[Mirivex.Clr.Standard.Description("Вид ПО выбран заказчиком")]
		ВидПО_ВыбраноЗаказчиком = 16,
	}
}
