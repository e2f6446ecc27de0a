/*
 * Has two values, and each carries a Description attribute that holds its display text.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using static System.String;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors
{
    public enum НаименованиеType
    {
        [Description("Переплата")]
        Переплата,
        [Description("Возврат переплаты")]
        ВозвратПереплаты,
    }
}
