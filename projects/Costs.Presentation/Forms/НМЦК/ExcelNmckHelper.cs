/*
 * Builds extra cells for an НМЦК report sheet. InsertBordersCells queues one empty cell in an
 * added column for each given row. GetTopHeaderCells makes the two header cells of a new supplier
 * column, placed from the header row index passed to the constructor.
 */
using Mirivex.Excel;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.НМЦК
{
    public class ExcelNmckHelper
    {
        private readonly int _topHeaderRowIndex;        

        public ExcelNmckHelper(int topHeaderRowIndex)
        {
            _topHeaderRowIndex = topHeaderRowIndex;
        }

        public void InsertBordersCells(ЛистОбычногоОтчета лист, int columnIndex, IEnumerable<int> строкиВКоторыхНадодобавитьГраницы)
        {
            foreach (var расчетаСтрока in строкиВКоторыхНадодобавитьГраницы)
            {
                // Each row number adds its own entry, so a row listed twice gets two entries;
                // nothing is deduplicated.
                лист.ColumnsToInsert[columnIndex].Add(
                    new AdditionalColumnОтчета
                    {
                        RowIndex = расчетаСтрока,
                        Contents = ""
                    });
            }
        }

        public List<AdditionalColumnОтчета> GetTopHeaderCells(int additionalCostIndex)
        {
            return new List<AdditionalColumnОтчета>
            {
                new AdditionalColumnОтчета
                {
                    // The supplier number is the index plus four, so additionalCostIndex 0 gives
                    // "Поставщик 4" and 1 gives "Поставщик 5"; the price cell sits one row below.
                    Contents = $"Поставщик {additionalCostIndex + 4}",
                    RowIndex =  _topHeaderRowIndex
                },
                new AdditionalColumnОтчета
                {
                    Contents = "Цена (руб.)",
                    RowIndex = _topHeaderRowIndex + 1
                }
            };
        }
    }
}
