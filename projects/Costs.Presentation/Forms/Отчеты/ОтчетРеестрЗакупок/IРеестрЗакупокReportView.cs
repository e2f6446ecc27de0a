/*
 * Parameter view for the procurement register report. It has a date range and customer as data
 * sources, and a procurement-method filter filled from a tree and read back as selected values.
 * Run, ShowView and HideView control it, and OkClicked signals confirmation.
 */
using Mirivex.Clr;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public interface IРеестрЗакупокReportView
    {

        IDataSource<DateTime> СДаты { get;}
        IDataSource<DateTime> ПоДату { get;}
        IDataSource<Domain.Заказчик> Заказчик { get; }


        void ShowView();
        event EventHandler OkClicked;
        void HideView();
        /// <summary>
        /// Takes tree nodes, so methods can be shown nested.
        /// </summary>
        void SetСпособыЗакупокFilter(List<TreeNode<РасширенныйСпособЗакупки>> способыЗакупкиNodes);
        /// <summary>
        /// Returns a flat sequence of the selected methods, whatever tree they were set from.
        /// </summary>
        IEnumerable<РасширенныйСпособЗакупки> GetSelectedСпособыЗакупки();
        void Run();
    }
}
