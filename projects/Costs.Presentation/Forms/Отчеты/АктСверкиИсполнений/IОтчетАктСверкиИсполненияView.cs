/*
 * List view for the execution reconciliation report. It shows ЗакупкаDto items refreshed by
 * UpdateList and exposes the current selection. Excel and ЕИС exports each have separate
 * visibility and enabled flags, and the year/customer filter is read-only.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Mirivex.UICommon;
using Costs.Presentation.Presenters;
using static System.Linq.Enumerable;

namespace Costs.Presentation.Forms.Отчеты.АктСверкиИсполнений
{
    public interface IОтчетАктСверкиИсполненияView : IView
    {
        event EventHandler Export2ExcelClicked;
        event EventHandler Export2ЕИСClicked;
        event EventHandler ОбновитьClicked;
        event EventHandler SelectionChanged;
        /// <summary>
        /// Returns the single current item, while GetSelectedItems returns every selected item as a
        /// list.
        /// </summary>
        ЗакупкаDto GetSelected();
        List<ЗакупкаDto> GetSelectedItems();
        void UpdateList(IEnumerable<ЗакупкаDto> закупки);
        string Title { get; set; }
        /// <summary>
        /// Visible and Enabled are separate properties, so an export button can be shown but
        /// disabled.
        /// </summary>
        bool Export2ExcelVisible { get; set; }
        bool Export2ЕИСVisible { get; set; }
        bool Export2ExcelEnabled { get; set; }
        bool Export2ЕИСEnabled { get; set; }
        IГодЗаказчикFilter ГодЗаказчикFilter { get; }
    }
}
