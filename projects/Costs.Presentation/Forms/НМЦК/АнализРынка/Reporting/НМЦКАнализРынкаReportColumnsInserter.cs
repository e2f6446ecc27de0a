/*
 * Adds report columns for every price a calculation row has beyond its first three, which the
 * template does not cover. For each extra-price position i, InsertColumns registers a column at
 * _columnToInsertIndex + i with header cells from ExcelNmckHelper. It then adds one cell per row
 * holding the formatted price, and a second cell below it with the registry or commercial-offer
 * text when the row has such data. Those second cells shift every later row down, and the running
 * offset is kept in dopCount. Finally, the border rows at or below the header are moved by the
 * number of added rows and borders are drawn for the new column.
 */
using Costs.Presentation.Forms.НМЦК.АнализРынка.Reporting;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Excel;
using Costs.Domain.РасчетНМЦК.АнализРынка;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.Reporting
{
    public class НМЦКАнализРынкаReportColumnsInserter
    {
        private readonly int _topHeaderRowIndex;
        private readonly int _columnToInsertIndex;
        private readonly int[] _rowsWithBorders;
        private readonly ExcelNmckHelper excelFormatHelper;

        public НМЦКАнализРынкаReportColumnsInserter(int topHeaderRowIndex, int columnToInsertIndex, IEnumerable<int> rowsWithBorders)
        {
            _topHeaderRowIndex = topHeaderRowIndex;
            _columnToInsertIndex = columnToInsertIndex;
            _rowsWithBorders = rowsWithBorders.ToArray();
            excelFormatHelper = new ExcelNmckHelper(topHeaderRowIndex);
        }

        /// <summary>
        /// Data rows start two rows below the top header row: with header index 9, row j = 0 lands
        /// at 11.
        /// </summary>
        protected readonly int _topHeaderRowsCount = 2;

        private bool IsExistsRegistryNumbersOrKp(СтрокаРасчетаНМЦКАнализРынка row)
        {
            // Null prices are skipped; true when any price of the row has a non-empty registry
            // number or commercial offer.
            return row.РеестровыеЦены.Where(x => x != null).Any(x => !string.IsNullOrEmpty(x.РеестровыйНомер) || !string.IsNullOrEmpty(x.КоммерческоеПредложение));
        }

        private List<РеестроваяЦенаАнализРынка> GetДопЦены(СтрокаРасчетаНМЦКАнализРынка row)
        {
            // Prices 0 to 2 have fixed template columns, so only those from index 3 on go to
            // inserted columns: a row with 5 prices yields 2.
            int count = 3;
            return row.РеестровыеЦены.Skip(count).ToList();
        }

        public void InsertColumns(ЛистОбычногоОтчета лист, СтрокаРасчетаНМЦКАнализРынка[] rows)
        {
            // Also needed because Max on an empty sequence throws.
            if (!rows.Any())
                return;

            // The column count is the largest number of extra prices over all rows.
            for (int i = 0; i < rows.Max(x => GetДопЦены(x).Count); i++)
            {
                лист.ColumnsToInsert.Add(
                    _columnToInsertIndex + i, excelFormatHelper.GetTopHeaderCells(i));
                // Counts detail rows placed above the current row in this column. For example, row
                // 0 has a detail line and header is 9: row 0 price goes to 11, its detail to 12,
                // and row 1's price to 9 + 2 + 1 + 1 = 13.
                int dopCount = 0;
                for (int j = 0; j < rows.Length; j++)
                {
                    // Rows with fewer than i + 1 extra prices get no cell in this column.
                    if (GetДопЦены(rows[j]).Count >= i + 1)
                    {
                        // A null price entry or a null Цена still gets an empty cell, so positions
                        // stay aligned.
                        if (GetДопЦены(rows[j])[i] != null && GetДопЦены(rows[j])[i].Цена != null)
                            лист.ColumnsToInsert[_columnToInsertIndex + i].Add(
                                new AdditionalColumnОтчета
                                {
                                    Contents = $"{GetДопЦены(rows[j])[i].Цена:#,0.00}",
                                    RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + j + dopCount
                                });
                        else
                            лист.ColumnsToInsert[_columnToInsertIndex + i].Add(
                                new AdditionalColumnОтчета
                                {
                                    Contents = "",
                                    RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + j + dopCount
                                });

                        // Incrementing before adding puts the detail one row below the price.
                        if (IsExistsRegistryNumbersOrKp(rows[j]))
                        {
                            var costDetail = ОбоснованиеНМЦКАнализРынкаReportSettings.GetRegistryNumberOrKpNameInReport(GetДопЦены(rows[j])[i]);
                            dopCount++;
                            лист.ColumnsToInsert[_columnToInsertIndex + i].Add(
                                new AdditionalColumnОтчета
                                {
                                    Contents = costDetail,
                                    RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + j + dopCount
                                });
                        }
                    }
                    else if (IsExistsRegistryNumbersOrKp(rows[j]))
                        dopCount++;

                }

                // Example: 2 rows and 1 detail line give 3, so border row 13 becomes 16, while row
                // 5, above the header, stays 5.
                var addedRowsCount = rows.Length + dopCount;
                var rowsNumbersAfterRowsInserting = _rowsWithBorders.Select(row => row < _topHeaderRowIndex
                        ? row
                        : row + addedRowsCount
                );
                excelFormatHelper.InsertBordersCells(лист, _columnToInsertIndex + i, rowsNumbersAfterRowsInserting);
            }
        }
    }
}
