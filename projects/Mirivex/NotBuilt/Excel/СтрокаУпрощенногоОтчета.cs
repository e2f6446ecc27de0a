/*
 * One row of a simplified sheet: a list of cell values with a row type and an indentation. The
 * internal constructor fills the list with one null per column and sets the type to Обычный and
 * the indent to 0, while the parameterless one leaves the list null. The indexer can't grow the
 * row past its column count.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class СтрокаУпрощенногоОтчета
    {
        public List<object> _данныеОтчета;

        public ТипСтрокиУпрощенногоОтчета ТипСтроки { get; set; }

        public int Отступ { get; set; }

        public СтрокаУпрощенногоОтчета()
        {
        }

        internal СтрокаУпрощенногоОтчета(int columnCount)
        {
            _данныеОтчета = new List<object>(columnCount);
            for (int col = 0; col < columnCount; col++)            
                _данныеОтчета.Add(null);

            ТипСтроки = ТипСтрокиУпрощенногоОтчета.Обычный;
            Отступ = 0;
        }

        public object this[int i]
        {
            get { return _данныеОтчета[i]; }
            set { _данныеОтчета[i] = value; }
        }

        public int ColumnCount => _данныеОтчета.Count;
    }
}
