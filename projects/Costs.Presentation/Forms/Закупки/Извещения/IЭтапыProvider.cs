/*
 * Two readers expose the stages: GetStages yields only dates, while GetЭтапы yields the full
 * entities. Change and before-delete events report edits, and the delegate declared below types
 * ЭтапыChanged.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public interface IЭтапыProvider
    {
        IEnumerable<DateTime> GetStages();

        IEnumerable<ЭтапИсполненияЗакупки> GetЭтапы();

        event ИзменениеДатЭтаповEventHandler ЭтапыChanged;

        event Mirivex.Controls.EditableDxGrid.BeforeDeleteRowEventHandler ЭтапыBeforeDelete;
    }

    public delegate void ИзменениеДатЭтаповEventHandler(object sender, ИзменениеДатЭтаповEventArgs args);
}
