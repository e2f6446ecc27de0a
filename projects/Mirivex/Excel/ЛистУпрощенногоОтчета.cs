/*
 * One sheet of a simplified report with a fixed column count. ДобавитьЗаголовок and ДобавитьСтроку
 * create rows sized to that count. Lines keeps data rows in the order they are added.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ЛистУпрощенногоОтчета
    {
        public ЗаголовокУпрощенногоОтчета Header { get; set; }
        public List<СтрокаУпрощенногоОтчета> Lines { get; set; }
        public string ИмяЛиста { get; set; }

        /// <summary>
        /// Leaves Lines null and the column count zero.
        /// </summary>
        public ЛистУпрощенногоОтчета() {}

        internal ЛистУпрощенногоОтчета(int columnCount, string имяЛиста)
        {
            _columnCount = columnCount;
            ИмяЛиста = имяЛиста;

            Lines = new List<СтрокаУпрощенногоОтчета>();
        }

        public ЗаголовокУпрощенногоОтчета ДобавитьЗаголовок()
        {
            // Replaces any earlier header rather than adding a second one.
            Header = new ЗаголовокУпрощенногоОтчета(_columnCount);
            return Header;
        }

        public СтрокаУпрощенногоОтчета ДобавитьСтроку()
        {
            var line = new СтрокаУпрощенногоОтчета(_columnCount);
            Lines.Add(line);
            return line;
        }

        public int ColumnCount { get { return _columnCount; } }

        public int _columnCount;
    }
}
