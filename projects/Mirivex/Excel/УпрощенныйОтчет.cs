/*
 * A named simplified report that collects its sheets in order. ДобавитьЛист creates, appends and
 * returns each new sheet.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class УпрощенныйОтчет
    {
        public string ИмяОтчета { get; set; }
        public List<ЛистУпрощенногоОтчета> Sheets { get; set; }

        /// <summary>
        /// Leaves Sheets null, so ДобавитьЛист works only after the named constructor.
        /// </summary>
        public УпрощенныйОтчет() {}

        public УпрощенныйОтчет(string имяОтчета)
        {
            ИмяОтчета = имяОтчета;
            Sheets = new List<ЛистУпрощенногоОтчета>();
        }

        public ЛистУпрощенногоОтчета ДобавитьЛист(string имяЛиста, int columnCount)
        {
            var sheet = new ЛистУпрощенногоОтчета(columnCount, имяЛиста);
            Sheets.Add(sheet);
            return sheet;
        }
    }
}
