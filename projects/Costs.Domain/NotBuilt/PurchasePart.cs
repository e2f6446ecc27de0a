/*
 * Bit flags for purchase parts; values can be combined.
 */
using System;

namespace Costs.Domain
{
	[Flags]
	public enum PurchasePart
	{
		Ничего = 0,
		Извещение = 1,
		Проведение = 1 << 1,
		Контракт = 1 << 2,
		Исполнение = 1 << 3,
		/// <summary>
		/// Все = 1|2|4|8 = 15, so it contains every individual flag.
		/// </summary>
		Все = Извещение | Проведение | Контракт | Исполнение
	}
}
