/*
 * Event data carrying a stage list and a Контракты.ИзменениеДатЭтапов value; the private setters
 * leave the constructor as the only place that assigns them.
 */
using Costs.Domain.Закупки;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ИзменениеДатЭтаповEventArgs : EventArgs
    {
        public List<ЭтапИсполненияЗакупки> ТекущееСостояние { get; private set; }
        public Контракты.ИзменениеДатЭтапов Изменение { get; private set; }

        /// <summary>
        /// Stores the given list reference rather than a copy, and accepts null for either
        /// argument.
        /// </summary>
        public ИзменениеДатЭтаповEventArgs(List<ЭтапИсполненияЗакупки> ТекущееСостояние, Контракты.ИзменениеДатЭтапов Изменение)
        {
            this.Изменение = Изменение;
            this.ТекущееСостояние = ТекущееСостояние;
        }
    }
}
