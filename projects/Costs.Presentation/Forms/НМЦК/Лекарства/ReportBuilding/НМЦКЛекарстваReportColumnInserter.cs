/*
 * Adds one report column per additional-price slot to a drug-cost sheet, in consecutive columns
 * starting at _columnToInsertIndex. For each slot, InsertColumns writes a formatted price cell for
 * every calculation row and then a registry-number cell on the next line, so each row takes two
 * lines below the header. Rows lacking that slot get no cells but still count toward the line
 * offset. Header cells and borders come from ExcelNmckHelper, built with the same top header row
 * index, and border rows from that header down are shifted by the lines the column added.
 */
using System;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Excel;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ReportBuilding
{
    /// <summary>
    /// Класс, вставляющий допЦены.
    /// </summary>
    public class НМЦКЛекарстваReportColumnInserter
    {
        private const int _defaultCellWidth = 17;
        /// <summary>
        /// Row of the upper header; data starts _topHeaderRowsCount lines below it, and border rows
        /// above it are never shifted.
        /// </summary>
        private readonly int _topHeaderRowIndex;  
        private readonly int _columnToInsertIndex;
        private readonly int[] _rowsWithBorders;

        private readonly ExcelNmckHelper excelFormatHelper;
        protected readonly int _topHeaderRowsCount = 2;

        protected bool IsExistsRegistryNumbers(IСтрокаНМЦКДляЛекарства row)
        {
            // Returns true for every row, so every row gets a registry-number line in each
            // inserted column.
            return true;
        }

        protected string GetRegistryNumberNameInReport(string реестровыйНомер)
        {
            return ОбоснованиеНМЦКДляЛекарствSimpleReportSettings.GetRegistryNumberNameInReport(реестровыйНомер);
        }
        
        public НМЦКЛекарстваReportColumnInserter(int topHeaderRowIndex, int columnToInsertIndex, IEnumerable<int> rowsWithBorders)
        {
            _topHeaderRowIndex = topHeaderRowIndex;
            _columnToInsertIndex = columnToInsertIndex;
            _rowsWithBorders = rowsWithBorders.ToArray();
            excelFormatHelper = new ExcelNmckHelper(topHeaderRowIndex);
            
        }

        /// <summary>
        /// Заполняет отчет колонками. Если цен нет - не заполняет.
        /// </summary>
        /// <param name="лист">лист отчета</param>
        /// <param name="rows">строки</param>
        public void InsertColumns(ЛистОбычногоОтчета лист, IСтрокаНМЦКДляЛекарства[] rows, IТочностьРасчетаНМЦК точность)
        {
            // Empty input returns before Max, which would throw on an empty sequence.
            if (!rows.Any())
                return;
            
            // The column count is the length of the longest ДопЦены list; rows with shorter lists
            // leave gaps in the higher columns.
            var maxDopCount = rows.Max(x => x.ДопЦены.Count);
            
            for (var dopIndex = 0; dopIndex < maxDopCount; dopIndex++)
            {
                лист.ColumnsToInsert.Add(_columnToInsertIndex + dopIndex, excelFormatHelper.GetTopHeaderCells(dopIndex));
                // Counts the registry-number lines in this column so far, skipped rows included.
                // Each one pushes every later row down by one line.
                var additionalRows = 0;
                
                for (var rowIndex = 0; rowIndex < rows.Length; rowIndex++)
                {
                    if (rows[rowIndex].ДопЦены.Count < dopIndex + 1)
                    {
                        if (IsExistsRegistryNumbers(rows[rowIndex]))
                            additionalRows += 1;
                        continue;
                    }

                    // A missing entry or a null price writes an empty cell, so the line is still
                    // occupied.
                    if (rows[rowIndex].ДопЦены[dopIndex]?.Цена != null)
                    {
                        // Example: with the top header at row 3 and no offset yet, the first row's
                        // price goes to 3+2+0+0 = 5 and its registry number to 6; the second row
                        // then starts at 3+2+1+1 = 7.
                        лист.ColumnsToInsert[_columnToInsertIndex + dopIndex].Add(new AdditionalColumnОтчета
                        {
                            Contents = string.Format(точность.GetFormatPlaceholder(), rows[rowIndex].ДопЦены[dopIndex].Цена),
                            RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + rowIndex + additionalRows
                        });
                    }
                    else
                    {
                        лист.ColumnsToInsert[_columnToInsertIndex + dopIndex].Add(new AdditionalColumnОтчета
                        {
                            Contents = "",
                            RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + rowIndex + additionalRows
                        });
                    }

                    if (IsExistsRegistryNumbers(rows[rowIndex]))
                    {
                        // A null slot passes a null contract number to the settings helper.
                        var реестровыйНомер = GetRegistryNumberNameInReport(rows[rowIndex].ДопЦены[dopIndex]?.ContractRegNum);
                        additionalRows += 1;
                        лист.ColumnsToInsert[_columnToInsertIndex + dopIndex].Add(new AdditionalColumnОтчета
                        {
                            Contents = реестровыйНомер,
                            RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + rowIndex + additionalRows
                        });
                    }

                }

                // Example: 2 rows, each with a registry line, give 2 + 2 = 4 added lines.
                var addedRowsCount = rows.Length + additionalRows;

                // Border rows from the top header down move by that count. For example, with the
                // header at 3 and 4 added lines, a border at 6 becomes 10 while one at 1 stays.
                var rowsWithBorders = _rowsWithBorders.Select(row => row < _topHeaderRowIndex ? row : row + addedRowsCount);

                excelFormatHelper.InsertBordersCells(лист, _columnToInsertIndex + dopIndex, rowsWithBorders);
                
            }
        }
    }
}
