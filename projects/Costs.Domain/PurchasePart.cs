/*
 * Bit flags for purchase stages that can be combined and tested with HasFlag.
 */
using System;

namespace Costs.Domain
{
    [Flags]
    public enum PurchasePart
    {
        Ничего = 0,
        Извещение = 1,
        Проведение = 2,
        Контракт = 4,
        Исполнение = 8,
        План223 = 16,
        /// <summary>
        /// Equals 15 (1|2|4|8), so План223 (16) is not part of Все.
        /// </summary>
        Все = Извещение | Проведение | Контракт | Исполнение
    }
}
