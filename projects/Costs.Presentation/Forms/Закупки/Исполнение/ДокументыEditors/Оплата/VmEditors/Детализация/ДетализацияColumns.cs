/*
 * A Flags enum whose values are powers of two, so columns combine: ИФ | КБК gives 9, and None
 * gives 0.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация
{
    [Flags]
    public enum ДетализацияColumns
    {
        None = 0,
        ИФ = 1,
        Подразделение = 2,
        Статья = 4,
        КБК = 8,
    }
}
