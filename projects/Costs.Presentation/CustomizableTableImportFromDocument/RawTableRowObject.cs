/*
 * Exposes one raw table row to the grid as an IUnboundGridRowObject. The column's field name is
 * parsed as a cell index, cell values are joined into newline-separated text and split back on
 * edit, and row selection drives the row's Skip flag.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class RawTableRowObject : IUnboundGridRowObject
    {
        private ITableRow _tableRow;

        public bool Selected { get; private set; }

        public int CellsCount
        {
            get { return _tableRow.ColumnCount; }
        }

        public int Number { get; private set; }



        public RawTableRowObject(ITableRow tableRow, int index)
        {
            _tableRow = tableRow;
            Number = index;
        }

        public object GetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType)
        {
            // A field name that is not an integer throws on read, while the setter below just
            // ignores it.
            if (!int.TryParse(columnId, out int columnIndex))
            {
                throw new NotImplementedException();
            }

            // Columns past this row's cell count read as empty text.
            if (columnIndex >= _tableRow.ColumnCount)
            {
                return string.Empty;
            }

            // For example, the values a and b become a, Environment.NewLine, b.
            return string.Join(Environment.NewLine, _tableRow.GetCell(columnIndex).Values);
        }

        public void SetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType, object value)
        {
            if (!int.TryParse(columnId, out int columnIndex))
            {
                return;
            }

            if (columnIndex >= _tableRow.ColumnCount)
            {
                return;
            }

            var tableCell = _tableRow.GetCell(columnIndex);
            // Reverses the join; StringSplitOptions.None keeps empty lines, so blank values are
            // kept. The value is expected to be a string.
            string[] values = ((string)value).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            tableCell.SetValues(values);
        }

        public void Select()
        {
            // Selected rows are kept, and unselected ones are marked to be skipped.
            Selected = true;
            _tableRow.Skip = false;
        }

        public void Unselect()
        {
            Selected = false;
            _tableRow.Skip = true;
        }

        public void BoundCellChanged(GridColumn gridColumn)
        {

        }
    }
}
