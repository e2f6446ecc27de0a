/*
 * Simplified report made of a name and an ordered sheet list; ДобавитьЛист creates a sheet with a
 * fixed column count and appends it. Only the named constructor creates the list, and the
 * parameterless one leaves it null.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class УпрощенныйОтчет
    {
        public string ИмяОтчета { get; set; }

        public List<ЛистУпрощенногоОтчета> Sheets { get; set; }

        public УпрощенныйОтчет()
        {
        }

        public УпрощенныйОтчет(string имяОтчета)
        {
            ИмяОтчета = имяОтчета;
            Sheets = new List<ЛистУпрощенногоОтчета>();
        }

        public ЛистУпрощенногоОтчета ДобавитьЛист(string имяЛиста, int columnCount)
        {
            var лист = new ЛистУпрощенногоОтчета(columnCount, имяЛиста);
            Sheets.Add(лист);

            return лист;
        }
    }
}
