/*
 * Modal dialog over plan-schedule changes. It exposes bindable version data and attached
 * documents, three EditableDXGridView grids, and setters for counts, labels and visibility. It
 * raises events on closing, on editing several positions, on a change of the approval date and
 * when shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.ПГ20;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IПланГрафикЗакупокChangesDialog
    {
        IDataSource<int> Version { get; }

        IDataSource<bool> ВерсияНеПрошедшаяКонтроль { get; }

        /// <summary>
        /// Nullable long, paired with SetVisibleIdВерсииНеПрошедшейКонтроль to show or hide it.
        /// </summary>
        IDataSource<long?> IDВерсииНеПрошедшейКонтроль { get; }

        IDataSource<DateTime?> ДатаУтвержденияВерсии { get; }

        IDataSource<ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок>> ПрикрепленныеДокументы { get; }

        EditableDXGridView Grid { get; }

        EditableDXGridView ОсобыеGrid { get; }

        EditableDXGridView ИтоговыеПоказателиGrid { get; }

        DialogResult ShowDialog();

        /// <summary>
        /// With FormClosingEventHandler, a handler can set Cancel to keep the dialog open.
        /// </summary>
        event FormClosingEventHandler DialogClosing;

        event EventHandler EditSeveral;

        event EventHandler OnДатаУтвержденияВерсииValueChanged;

        event EventHandler Shown;

        void SetКоличествоПозицийКВыгрузке(int количествоППГ);
        void SetВерсияLabelText(string text);
        void SetВерсияLayoutVisibility(bool visible);
        void SetHeaderText(string text);
        void SetVisibleIdВерсииНеПрошедшейКонтроль(bool visible);

        void SetWarningSt21Ch15Visibility(bool visible);

        void СonfigureВыгрузкаНовогоПГVisibility();
    }
}
