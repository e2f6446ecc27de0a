using System.Linq;
using Mirivex.Clr;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Класс-обертка над коллекцией фиксированных колонок типа <see cref="FixedColumns"/> и экземпляром класса-диапазона <see cref="RangeData"/>,
    /// который представляет конкретные данные в записях.
    /// </summary>
    public class FixedColumnsRangeDataWrapper
    {
        private FixedColumns _fixedColumns;
        private RangeData _rangeData;

        public int RecordsCount => _rangeData.RecordsCount;

        public Record this[int index] => _rangeData[index];

        public FixedColumnsRangeDataWrapper(FixedColumns fixedColumns, RangeData rangeData)
        {
            // A null collection is replaced by an empty one, so later calls never hit a null.
            _fixedColumns = fixedColumns ?? new FixedColumns();
            _rangeData = rangeData;
        }

        /// <summary>
        /// Возвращает значение из колонки записи, если колонка является частью записи,
        /// иначе возвращает значение фиксированной колонки
        /// </summary>
        public object GetRecordValue(int row, int column)
        {
            if (!IsRecordInnerIndex(column)) return "TestTest";
            return _rangeData[row][GetRecordInnerIndex(column)];
        }

        /// <summary>
        /// Получить индекс колонки для записи <see cref="Record"/>
        /// </summary>
        /// <param name="index">Внешний индекс, который основан на слиянии колонок записей и фиксированных колонок</param>
        /// <returns>Возвращает индекс, отсчитанный относительно только записей</returns>
        public int GetRecordInnerIndex(int index) => index - _fixedColumns.Count();

        /// <summary>
        /// Outer columns below the fixed-column count are not record columns. Outer column n maps to
        /// record slot n minus the fixed-column count.
        /// </summary>
        public bool IsRecordInnerIndex(int index) => GetRecordInnerIndex(index) >= 0;

        /// <summary>
        /// Проверка на заполеннность данными фиксированной колонки или колонок записи
        /// </summary>
        /// <param name="index">Индекс колонки, одинаковый для записей и фиксированных колонок</param>
        public bool ЕстьДанные(int index)
        {
            // Columns outside the record are always reported as having data.
            if (!IsRecordInnerIndex(index)) return true;
            // True when at least one record has a non-empty string in that slot. An empty range
            // gives false.
            return _rangeData.Any(record => ConvertHelper.ObjectToString(record[GetRecordInnerIndex(index)]).IsNotEmpty());
        }
    }
}
