using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    /// <summary>
    /// Grid of the executions read from files: a tick to take the entry, its file, the kind of execution,
    /// the document's date and number and the purchase. Only the tick is edited here; the rest is filled
    /// in the form around the grid.
    /// </summary>
    public class ИсполненияИзФайловEditableGrid : XtraUserControl
    {
        private readonly GridControl mainGridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView mainGridView = new GridView();

        public ИсполненияИзФайловEditableGrid()
        {
            mainGridControl.MainView = mainGridView;
            mainGridView.GridControl = mainGridControl;
            mainGridView.OptionsView.ShowGroupPanel = false;
            AddColumn(nameof(ИсполнениеИзФайла.Выбрано), "", true, 30);
            AddColumn(nameof(ИсполнениеИзФайла.ФайлБезПути), "Файл", false, 200);
            AddColumn(nameof(ИсполнениеИзФайла.ТипИсполнения), "Тип исполнения", false, 120);
            AddColumn(nameof(ИсполнениеИзФайла.ДатаДокумента), "Дата документа", false, 100);
            AddColumn(nameof(ИсполнениеИзФайла.НомерДокумента), "Номер документа", false, 100);
            AddColumn(nameof(ИсполнениеИзФайла.Закупка), "Закупка", false, 250);
            Controls.Add(mainGridControl);
        }

        private void AddColumn(string fieldName, string caption, bool editable, int width)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true, Width = width };
            column.OptionsColumn.AllowEdit = editable;
            mainGridView.Columns.Add(column);
        }

        /// <summary>
        /// Null until SetRecords was called.
        /// </summary>
        public IEnumerable<ИсполнениеИзФайла> GetRecords() => mainGridControl.DataSource as IEnumerable<ИсполнениеИзФайла>;

        /// <summary>
        /// The grid shows and edits the given list itself.
        /// </summary>
        public void SetRecords(IList<ИсполнениеИзФайла> records)
        {
            mainGridControl.DataSource = new BindingList<ИсполнениеИзФайла>(records);
        }
    }
}
