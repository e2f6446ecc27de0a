/*
 * Simplified sheet whose column count, fixed at creation, sizes the header and every line made
 * through ДобавитьЗаголовок and ДобавитьСтроку. Lines are appended in order, and a second
 * ДобавитьЗаголовок call replaces the header.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ЛистУпрощенногоОтчета
    {
        public int _columnCount;

        public ЗаголовокУпрощенногоОтчета Header { get; set; }

        public List<СтрокаУпрощенногоОтчета> Lines { get; set; }

        public string ИмяЛиста { get; set; }

        /// <summary>
        /// The parameterless constructor leaves Lines null and the column count at 0.
        /// </summary>
        public ЛистУпрощенногоОтчета()
        {
        }

        internal ЛистУпрощенногоОтчета(int columnCount, string имяЛиста)
        {
            _columnCount = columnCount;
            ИмяЛиста = имяЛиста;
            Lines = new List<СтрокаУпрощенногоОтчета>();
        }

        public ЗаголовокУпрощенногоОтчета ДобавитьЗаголовок()
        {
            Header = new ЗаголовокУпрощенногоОтчета(_columnCount);
            return Header;
        }

        public СтрокаУпрощенногоОтчета ДобавитьСтроку()
        {
            var строка = new СтрокаУпрощенногоОтчета(_columnCount);
            Lines.Add(строка);
            return строка;
        }

        public int ColumnCount => _columnCount;
    }
}
