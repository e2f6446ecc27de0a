using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// У нас есть строки, из этих строк необходимо извлечь колонки (столбцы).
    /// </summary>
    internal class TableColumnsExtractor
    {
        /// <summary>
        /// Columns from all chunks are concatenated. One ColumnIndex yields a separate column per
        /// chunk.
        /// </summary>
        public TableColumnParseResult[] ExtractColumns(TableParseResult tableParseResult)
        {
            return ChunkTableRows(tableParseResult)
                .SelectMany(c => RowsToColumns(c))
                .ToArray();
        }

        /// <summary>
        /// Возможность разделить строки.
        /// Чтобы можно было обрабатывать отдельный блок строк.
        /// </summary>
        protected virtual IEnumerable<IEnumerable<TableRowParseResult>> ChunkTableRows(TableParseResult tableParseResult)
        {
            // By default the whole table is a single chunk.
            return Enumerable.Empty<IEnumerable<TableRowParseResult>>()
                .Append(tableParseResult.TableRowParseResultList);
        }

        /// <summary>
        /// Запись строковых значений характеристик в столбцы. Колонки из ячеек.
        /// </summary>
        private IEnumerable<TableColumnParseResult> RowsToColumns(IEnumerable<TableRowParseResult> rows)
        {
            // Keyed by caption, so each caption's cells from different rows land in one column in
            // row order, also when captions share a ColumnIndex. A row missing a cell leaves that
            // column shorter.
            var resultTableColumnParseResults = new Dictionary<ValuableColumnCaptionParseSettings, TableColumnParseResult>();
            foreach (TableRowParseResult tableRowParseResult in rows)
            {
                foreach (TableCellParseResult tableCellParseResult in tableRowParseResult.TableCellParseResultList)
                {
                    var caption = tableCellParseResult.ValuableColumnCaptionParseSettings;
                    if (resultTableColumnParseResults.ContainsKey(caption) == false)
                    {
                        resultTableColumnParseResults.Add(caption, new TableColumnParseResult());
                    }
                    resultTableColumnParseResults[caption].AddTableCellParseResult(tableCellParseResult);
                }
            }
            // Column order follows dictionary enumeration and is not sorted by ColumnIndex.
            return resultTableColumnParseResults.Values;
        }
    }
}
