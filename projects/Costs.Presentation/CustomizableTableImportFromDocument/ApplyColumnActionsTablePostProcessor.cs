/*
 * Runs column post-processing after a table has been parsed. The extractor splits the parse result
 * into columns, and each column's caption settings supply a list of actions that are applied in
 * order to that column's cells, changing cell values in place. One such action cuts a value at its
 * first opening bracket. A null extractor passed to the constructor is replaced with a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    class ApplyColumnActionsTablePostProcessor : ITablePostProcessor
    {
        private TableColumnsExtractor _tableColumnsExtractor;

        public ApplyColumnActionsTablePostProcessor(TableColumnsExtractor tableColumnsExtractor)
        {
            _tableColumnsExtractor = tableColumnsExtractor ?? new TableColumnsExtractor();
        }

        public void PostProcess(TableParseResult tableParseResult)
        {
            IEnumerable<TableColumnParseResult> columns = _tableColumnsExtractor.ExtractColumns(tableParseResult);
            
            foreach (TableColumnParseResult column in columns)
                foreach (IPostProcessColumnAction action in column.ValuableColumnCaptionParseSettings.PostProcessColumnActions)
                    action.ExecuteFor(column.ColumnTableCellParseResultList);
        }
    }

    class FormatЕдизмPostProcessColumnAction : IPostProcessColumnAction
    {
        public void ExecuteFor(List<TableCellParseResult> columnTableCellParseResultList)
        {
            foreach (TableCellParseResult tableCellParseResult in columnTableCellParseResultList)
            {
                // Both brackets must appear somewhere in the value, in either order. "шт (штука)"
                // becomes "шт", and "(шт)" becomes an empty string.
                if (tableCellParseResult.Value.Contains("(") && tableCellParseResult.Value.Contains(")"))
                {
                    int bracketIndex = tableCellParseResult.Value.IndexOf("(");

                    string value = tableCellParseResult.Value.Remove(bracketIndex);
                    value = value.Trim();

                    tableCellParseResult.Value = value;
                }
            }
        }
    }
}
