using System;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Класс, отображающий физическую строку: склеивает колонки фиксированных колонок и колонки записи, иначе говоря,<para/>
    /// сливает фиксированные колонки и данные (в виде <see cref="Record"/>), которые содержат данные из Excel
    /// </summary>
    public class FixedColumnsRow
    {
        private FixedColumns _fixedColumns;
        private Record _record;

        /// <summary>
        /// The row index comes from the record, so filters and value providers can look up per-row
        /// data by record position.
        /// </summary>
        public int RowIndex => _record.RecordIndex;

        public FixedColumnsRow(FixedColumns fixedColumns, Record record)
        {
            _fixedColumns = fixedColumns ?? throw new ArgumentNullException(paramName: nameof(fixedColumns));
            _record = record ?? throw new ArgumentNullException(paramName: nameof(record));
        }

        public object GetValue(int rowIndex, int columnIndex)
        {
            if (_fixedColumns.IsFixedColumnsIndex(columnIndex))
            {
                return _fixedColumns.GetFixedColumnValue(rowIndex, columnIndex);
            }
            // Columns after the fixed ones are shifted left by the fixed count. With two fixed
            // columns, column 5 reads record slot 3.
            return _record[_fixedColumns.GetRecordColumnIndex(columnIndex)];
        }
    }
}
