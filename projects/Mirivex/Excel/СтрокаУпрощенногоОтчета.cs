/*
 * One row of a simplified report, holding one value per column and accessed by column index. The
 * row also carries its row type and indent.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class СтрокаУпрощенногоОтчета
    {
        public СтрокаУпрощенногоОтчета() {}
        internal СтрокаУпрощенногоОтчета(int columnCount)
        {
            _данныеОтчета = new List<object>(columnCount);
            // Pre-fills one null per column so the indexer can set any column from 0 to
            // columnCount-1; setting by index never grows the list.
            for (int i = 0; i < columnCount; i++)
                _данныеОтчета.Add(null);
            ТипСтроки = ТипСтрокиУпрощенногоОтчета.Обычный;
            Отступ = 0;
        }

        public object this[int i]
        {
            get { return _данныеОтчета[i]; }
            set { _данныеОтчета[i] = value; }
        }

        public ТипСтрокиУпрощенногоОтчета ТипСтроки { get; set; }
        public int Отступ { get; set; }
        /// <summary>
        /// Comes from the stored list, so it is zero for a row built with the parameterless
        /// constructor, where the list is null.
        /// </summary>
        public int ColumnCount { get { return _данныеОтчета.Count; } }

        public List<object> _данныеОтчета;
    }
}
