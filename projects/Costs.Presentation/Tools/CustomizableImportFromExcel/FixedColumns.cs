using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Коллекция фиксированных колонок <seealso cref="FixedColumn"/>
    /// </summary>
    public class FixedColumns : IEnumerable<FixedColumn>
    {
        private List<FixedColumn> _fixedColumnList = new List<FixedColumn>();

        public int FixedColumnsCount => _fixedColumnList.Count;

        public FixedColumns()
        {
        }

        public FixedColumns(params FixedColumn[] fixedColumn)
        {
            if (fixedColumn != null)
                _fixedColumnList.AddRange(fixedColumn);
        }
        
        /// <summary>
        /// Указывает, является ли значение индекса объявленным ранее списке фиксированных колонок
        /// </summary>
        public bool IsFixedColumnsIndex(int index)
        {
            // With no fixed columns, no index counts as fixed.
            if (_fixedColumnList.Count <= 0) return false;
            // Fixed columns occupy the first Count outer indices, so with three fixed columns 0 to
            // 2 are fixed.
            return index < _fixedColumnList.Count;
        }

        public object GetFixedColumnValue(int rowIndex, int columnIndex)
        {
            // Indices outside the fixed range give null instead of throwing.
            if (!IsFixedColumnsIndex(columnIndex)) return null;

            return _fixedColumnList[columnIndex]
                .FixedColumnValueProvider.GetValue(rowIndex);
        }

        public IColumnFilter GetFixedColumnFilter(GridColumn gridColumn)
        {
            // A grid column that was not registered here gives null.
            if(!HasColumn(gridColumn)) return null;

            return _fixedColumnList.First(
                    c => c.GridColumn == gridColumn)
                    .ColumnFilter;
        }

        /// <summary>
        /// Возвращает индекс колонки записи, построенный по архитектуре обхединения колонок колонок записей и фиксированных колонок,
        /// в которой колонки записей "содержат данные".<para/>
        /// Возвращает индекс, отсчитанный относительно только записей.<para/>
        /// Если колонка содержится в коллекции фиксированных колонок, тогда метод возвращает значение её Tag
        /// </summary>
        /// <param name="column">Колонка, для которой определяется индекс относительно группы колонок записей.</param>
        /// <returns>Возвращает индекс колонки записи, отсчитанный относительно только записей</returns>
        public int? GetRecordColumnIndex(GridColumn column)
        {
            // Tag is expected to hold the column's outer index as an int. Any other Tag yields
            // null.
            var tag = column.Tag as int?;

            // Fixed columns return their Tag unchanged. Record columns subtract the fixed count,
            // so Tag 4 with two fixed columns gives record index 2.
            if (HasColumn(column) || tag == null) 
                return tag;

            return tag.Value - _fixedColumnList.Count;
        }

        public int GetRecordColumnIndex(int index)
        {
            var result = index - _fixedColumnList.Count;
            // The result is clamped to 0, so indices inside the fixed range read record slot 0.
            return result < 0 ? 0 : result;
        }

        public bool HasColumn(GridColumn gridColumn)
        {
            return _fixedColumnList.Any(c => c.GridColumn == gridColumn);
        }

        public IEnumerator<FixedColumn> GetEnumerator()
        {
            return _fixedColumnList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Фиксированная колонка. Колонки из коллекции Excel-а всегда находятся в свойстве <see cref="Record"/>.
    /// Колонки, которые отвечают за остальное значение, будь это расчетные данные или неочевидные (недостающие) данные,
    /// должны быть фиксированными колонками и содержаться в коллекции <see cref="FixedColumns"/>
    /// </summary>
    public class FixedColumn
    {
        /// <summary>
        /// Колонка, которая используется в таблице
        /// </summary>
        public GridColumn GridColumn { get; }
        /// <summary>
        /// Поставщик значений для фиксированных колонок
        /// </summary>
        public IFixedColumnValueProvider FixedColumnValueProvider { get; }

        public IColumnFilter ColumnFilter { get; }

        /// <summary>
        /// Создать фиксированную колонку
        /// </summary>
        /// <param name="gridColumn">Колонка грида <see cref="GridColumn"/></param>
        /// <param name="fixedColumnValueProvider">Провайдер значений <see cref="IFixedColumnValueProvider"/>.
        /// Если передается <code>null</code>, тогда создается пустое значение в колонке</param>
        public FixedColumn(GridColumn gridColumn, IFixedColumnValueProvider fixedColumnValueProvider = null, IColumnFilter columnFilter = null)
        {
            GridColumn = gridColumn ?? throw new ArgumentNullException(paramName: nameof(gridColumn));
            // Without a provider, every row of this column shows an empty string.
            FixedColumnValueProvider = fixedColumnValueProvider ?? new DummyValueProvider();

            if (columnFilter != null)
            {
                ColumnFilter = columnFilter;
                // The filter reads values through the provider by row index. Filter items must be
                // FixedColumnsRow, or the cast throws.
                ColumnFilter.ColumnItemValueAccessor = item => FixedColumnValueProvider.GetValue(((FixedColumnsRow) item).RowIndex);
                columnFilter.FilterChanged += () => { };
            }
        }
    }
}
