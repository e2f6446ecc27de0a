/*
 * Flag set of optional actions on the positions list control; values combine bitwise, so 1 | 16
 * gives 17, which means creation plus multi-edit.
 */
using Costs.Domain.Закупки;
using Costs.Domain.ПЗ223;
using Mirivex.Domain;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    [Flags]
    public enum ПозицииПланаЗакупок223ListControlActions
    {
        СоздатьИзвещениеИлиКонтракт = 1,
        ОткрытьИзвещение = 2,
        ИзменитьИзвещение = 4,
        РедактироватьНесколько = 16,
        КопироватьПозициюНаСледующийГод = 32,
    }
}
