using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Mirivex.Controls.Config;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
    /// <summary>
    /// Индивидуальные обертки для каждого из справочников необязательны,
    /// при необходимости можно добавить свойства для работы со строками из таблиц.
    /// В обертках лучше не использовать метод Rows.Add и работать только с AddRow(). Это связано с тем,
    /// что при сортировке строк в методе Rows.Add() возникает ошибка с выбором выделенной строки.
    /// </summary>
    [Designer(typeof(ControlDesigner))]
    public class MirivexDataGrid : DataGridView, IConfigurable
    {
        public DataGridViewColumn DefaultSortColumn;
        public SortOrder DefaultSortOrder;

        /// <summary>
        /// Событие выбора строки
        /// </summary>
        public event EntityIntIdActionHandler SelectedIndexChanged;
                 
        /// <summary>
        /// Событие двойного клика по строке
        /// </summary>
        public event EventHandler RowDoubleClicked;

        /// <summary>Starts a batch of row changes (the grid's ISupportInitialize.BeginInit).</summary>
        public void BeginInit() => ((ISupportInitialize)this).BeginInit();

        /// <summary>Ends a batch of row changes (the grid's ISupportInitialize.EndInit).</summary>
        public void EndInit() => ((ISupportInitialize)this).EndInit();
        
        public MirivexDataGrid()
        {
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DefaultSortOrder = SortOrder.Ascending;
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = true;
            AllowUserToResizeColumns = true;
            AllowUserToResizeRows = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ReadOnly = true;
            MultiSelect = false;

            SelectionChanged += SalaryDataGrid_SelectionChanged;

            StandardTab = true;
            KeyPress += SalaryDataGrid_KeyPress;
            DoubleClick += SalaryDataGrid_DoubleClick;

            //увеличиваем голубизну цвета выделения альтернативной строки
            AlternatingRowsDefaultCellStyle.BackColor =  Color.FromArgb(
                SystemColors.Window.R == 255 ? 200 : 255,
                SystemColors.Window.G == 255 ? 200 : 255,
                255);
        }

        /// <summary>
        /// Переход по ячейкам при вводе буквы/цифры
        /// </summary>
        private void SalaryDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters and digits start a search. Other keys keep the grid's default handling.
            if (!char.IsLetterOrDigit(e.KeyChar))
                return;

            // Only the first displayed column is searched, and only cells whose value is a string.
            // Other cell types are skipped.
            var firstDisplayedColumn = Columns.GetFirstColumn(DataGridViewElementStates.Displayed);
            if (firstDisplayedColumn == null || Rows.Count == 0) 
                return;

            // The search starts on the row after the selection, wraps to row 0, and checks the
            // selected row last. Repeating a letter therefore cycles through the matches. With 5
            // rows and row 3 selected, the order is 4, 0, 1, 2, 3.
            var startIndex = SelectedRows.Count == 0 ? 0 : SelectedRows[0].Index;
            var i = startIndex;
            var cellsFound = false;
            do
            {
                i++;
                if (i >= Rows.Count)
                    i = 0;
                var cell = Rows[i].Cells[firstDisplayedColumn.Name];
                if (cell.Value is string)
                {
                    var str = (string)cell.Value;
                    // The first character is compared case-insensitively.
                    if (str.Length > 0 && str.ToLower()[0] == char.ToLower(e.KeyChar))
                    {
                        SelectCell(cell);
                        cellsFound = true;
                    }
                }
            } while (i != startIndex && !cellsFound);
        }


        public void SelectCell(DataGridViewCell cell)
        {
            Rows[cell.RowIndex].Selected = true;
            // DisplayedRowCount(false) counts only rows that are fully visible. A partly visible
            // row is therefore scrolled to the top.
            if (cell.RowIndex < FirstDisplayedScrollingRowIndex ||
                cell.RowIndex >= FirstDisplayedScrollingRowIndex + DisplayedRowCount(false))
            {
                FirstDisplayedScrollingRowIndex = cell.RowIndex;
            }
            CurrentCell = cell;
        }

        /// <summary>
        /// Запись выбранного индекса; индекс соответствует TAG
        /// </summary>
        public void SelectRow(int index)
        {
            // index is a row position in Rows, not a Tag; НайтиИндекс turns a Tag into a position.
            // If no column is visible, nothing is selected.
            var firstColumn = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (firstColumn != null)
                SelectCell(Rows[index].Cells[firstColumn.Name]);
            return;
        }

        /// <summary>
        /// Событие двойного клика по строке (в родительской форме)
        /// </summary>
        private void SalaryDataGrid_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedRows.Count == 0)
                return;

            // The event is raised only while a row is selected.
            if (RowDoubleClicked != null)
                RowDoubleClicked(this, new EventArgs());
        }

        /// <summary>
        /// Событие выбора строки (в родительской форме)
        /// </summary>
        private void SalaryDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged == null)
                return;

            // A row added with a null Tag reports a null id, the same as having no selection.
            if (SelectedRows.Count == 0) // если строк нет
                SelectedIndexChanged(this, new EntityIntIdSelectedEventArgs(null));
            else
                SelectedIndexChanged(this, new EntityIntIdSelectedEventArgs((int?) SelectedRows[0].Tag));
        }

        /// <summary>
        /// Найти индекс строки по TAG
        /// </summary>
        public int? НайтиИндекс(int index)
        {
            // Rows with a null Tag never match. The first
            // matching row wins, and null means no row has that Tag.
            for (var i = 0; i < Rows.Count; i++)
                if ((int?) Rows[i].Tag == index)
                    return i;
            return null;
        }

        /// <summary>
        /// Добавить строку
        /// </summary>
        /// <param name="index">TAG строки</param>
        /// <returns>Строка</returns>
        public RowFiller AddRow(int? index)
        {
            var r = new DataGridViewRow { Tag = index };
            var pos = Rows.Add(r);
            return new RowFiller(Rows[pos]);
        }

        /// <summary>
        /// Добавить строку
        /// </summary>
        /// <param name="columnValues">Список значений</param>
        /// <param name="index">TAG строки</param>
        /// <returns>Строка</returns>
        [Obsolete("Лучше использовать AddRow(int? index)")]
        public DataGridViewRow AddRow(int? index, List<ColumnValue> columnValues)
        {
            var r = new DataGridViewRow { Tag = index };
            var pos = Rows.Add(r);

            foreach(var cv in columnValues)
                Rows[pos].Cells[cv.Column.Name].Value = cv.Value;
            return Rows[pos];
        }

        public void Sort()
        {
            // The user's current sort is re-applied first, then the default sort. If neither is
            // set, the order is left as it is. Any DefaultSortOrder other than Ascending sorts
            // descending.
            if (SortOrder != SortOrder.None)
            {
                Sort(SortedColumn, SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
            else if (DefaultSortColumn != null)
            {
                Sort(DefaultSortColumn, DefaultSortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
        }

        public void WriteToConfig(FormConfig config)
        {
            // The layout is stored under the control's Name. Two grids with the same Name share
            // one entry.
            config.SetValue(Name, new DataGridViewStateSerializer().Serialize(this));
        }
        
        public void ApplyFromConfig(FormConfig config)
        {
            // With no stored value, the designer layout stays unchanged.
            var s = config.GetValue(Name);
            if (s != null)
                new DataGridViewStateSerializer().Deserialize(this, s);
        }
    }

    /// <summary>
    /// Вспомогательная структа для AddRow, чтобы можно было задавать список значений конкретной колонки
    /// </summary>
    public struct ColumnValue
    {
        public DataGridViewColumn Column;
        public object Value;
        public ColumnValue(DataGridViewColumn column, object value) : this()
        {
            Column = column;
            Value = value;
        }
    }

    /// <summary>
    /// Добавляет значения в колонки строки
    /// </summary>
    public class RowFiller
    {
        public DataGridViewRow DataGridViewRow { get; private set; }

        public RowFiller(DataGridViewRow dataGridViewRow)
        {
            DataGridViewRow = dataGridViewRow;
        }

        public RowFiller AddValue(DataGridViewColumn column, object value)
        {
            // The column is found by name in this row, so it must belong to the same grid.
            // Returning this lets the calls chain.
            DataGridViewRow.Cells[column.Name].Value = value;
            return this;
        }
    }
}
