/*
 * Turns a table into parsed cell values for the configured valuable columns and logs problems on
 * the table result. ParseTable walks each non-skipped row and each cell whose index some settings
 * claim. ParseCell splits the cell into non-blank, trimmed lines and matches them to that column's
 * settings in IndexInsideColumn order, while ParseCellText runs each setting's parser. A failed
 * parse still yields a result carrying the error, so each settings entry of a parsed cell gets
 * exactly one result.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    using System.Linq;
    using System.Collections.Generic;
    using System;

    internal class TableParser
    {
        public TableParseResult ParseTable(ITable table, ValuableColumnCaptionParseSettings[] valuableColumnCaptionParseSettingsCollection)
        {
            var tableParseResult = new TableParseResult(table);

            var valuableColumnCaptionsParseInfo = new ValuableColumnCaptionsParseInfo(valuableColumnCaptionParseSettingsCollection);

            ParseTable(tableParseResult, valuableColumnCaptionsParseInfo);

            return tableParseResult;
        }

        private void ParseTable(TableParseResult tableParseResult, ValuableColumnCaptionsParseInfo valuableColumnCaptionsParseInfo)
        {
            var table = tableParseResult.Table;

            // Row indexes in log messages count skipped rows too.
            for (var rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
            {
                var tableRow = table.Rows[rowIndex];

                if (tableRow.Skip)
                {
                    continue;
                }

                var tableRowParseResult = new TableRowParseResult();

                // Cells are visited only up to this row's ColumnCount, so a configured column past
                // the row's end yields nothing for that row, and an unassigned ColumnIndex of -1
                // never matches.
                for (var cellIndex = 0; cellIndex < tableRow.ColumnCount; cellIndex++)
                {
                    if (valuableColumnCaptionsParseInfo.ValuableCellIndexes.Contains(cellIndex))
                    {
                        var tableCell = tableRow.GetCell(cellIndex);

                        var tableCellParseResults = this.ParseCell(rowIndex, cellIndex, tableCell, tableParseResult, valuableColumnCaptionsParseInfo);

                        tableRowParseResult.TableCellParseResultList.AddRange(tableCellParseResults);
                    }
                }

                // Rows with no valuable cell are dropped, so the result list can be shorter than
                // the table.
                if (tableRowParseResult.TableCellParseResultList.Count > 0)
                {
                    tableParseResult.TableRowParseResultList.Add(tableRowParseResult);
                }
            }
        }

        private IEnumerable<TableCellParseResult> ParseCell(int rowIndex, int cellIndex, ITableCell tableCell, TableParseResult tableParseResult, ValuableColumnCaptionsParseInfo valuableColumnCaptionsParseInfo)
        {
            // Lines that are empty or hold only whitespace are dropped, and the rest are trimmed.
            var cellTextRowValues = tableCell.Values
                .Where(c => !String.IsNullOrEmpty(c) && !String.IsNullOrWhiteSpace(c))
                .Select(c => c.Trim()).ToArray();
            // This array is never empty here, because cellIndex was taken from the ColumnIndex
            // values of these same settings; it is ordered by IndexInsideColumn.
            var valuableColumnCaptionParseSettingsCollection = valuableColumnCaptionsParseInfo.GetValuableColumnCaptionParseSettings(cellIndex);

            // An empty cell yields an error result for every settings entry but, unlike the short
            // case below, adds no log line.
            if (cellTextRowValues.Length == 0)
            {
                return CreateTableParseCellResultsForError(valuableColumnCaptionParseSettingsCollection, tableCell.JoinedValues(""), "пустая ячейка");
            }

            // With fewer lines than settings the lines cannot be matched by position, so every
            // entry gets the logged error and the raw text.
            if (cellTextRowValues.Length < valuableColumnCaptionParseSettingsCollection.Length)
            {
                var cellTextRowValuesText = String.Join(", ", cellTextRowValues.Select(c => "'" + c + "'"));
                var valuableColumnCaptionParseSettingsCollectionText = String.Join(", ", valuableColumnCaptionParseSettingsCollection.Select(c => "'" + c.Caption + "'"));
                var error = $"количество строк [{cellTextRowValuesText}], меньше количества заголовков [{valuableColumnCaptionParseSettingsCollectionText}].";

                tableParseResult.AddLog(rowIndex, cellIndex, error);

                return CreateTableParseCellResultsForError(valuableColumnCaptionParseSettingsCollection, tableCell.JoinedValues(""), error);
            }

            var tableCellParseResults = new List<TableCellParseResult>();

            var valuableColumnCaptionParseSettingsCollectionLength = valuableColumnCaptionParseSettingsCollection.Length;
            var columnCellTextRowValues = cellTextRowValues.ToArray();

            // Extra lines fold into the last settings entry: four lines a, b, c, d with two
            // entries become a and then b, c, d joined by newlines, and the log lists b, c, d.
            if (cellTextRowValues.Length > valuableColumnCaptionParseSettingsCollectionLength && valuableColumnCaptionParseSettingsCollectionLength > 1)
            {
                var cellTextRowValuesText = String.Join(", ", cellTextRowValues.Skip(valuableColumnCaptionParseSettingsCollectionLength - 1).Select(c => "'" + c + "'"));
                var valuableColumnCaptionParseSettingsCollectionText = String.Join(", ", valuableColumnCaptionParseSettingsCollection.Select(c => "'" + c.Caption + "'"));
                var message = $"количество строк [{cellTextRowValuesText}], больше количества заголовков [{valuableColumnCaptionParseSettingsCollectionText}], лишние строки объединены с последним заголовком.";

                tableParseResult.AddLog(rowIndex, cellIndex, message);

                columnCellTextRowValues = cellTextRowValues.Take(valuableColumnCaptionParseSettingsCollectionLength - 1).Concat(new[] { String.Join("\n", cellTextRowValues.Skip(valuableColumnCaptionParseSettingsCollectionLength - 1)) }).ToArray();
            }

            // With several entries, line i goes to the entry at position i;
            // columnCellTextRowValues has exactly as many items as there are entries, so indexing
            // stays in range.
            if (valuableColumnCaptionParseSettingsCollectionLength > 1)
            {
                for (var valuableColumnCaptionIndex = 0; valuableColumnCaptionIndex < valuableColumnCaptionParseSettingsCollection.Length; valuableColumnCaptionIndex++)
                {
                    var cellTextValue = columnCellTextRowValues[valuableColumnCaptionIndex];
                    var valuableColumnCaptionParseSettings = valuableColumnCaptionParseSettingsCollection[valuableColumnCaptionIndex];

                    var tableCellParseResult = ParseCellText(cellTextValue, valuableColumnCaptionParseSettings, out var cellTextParseError);
                    tableCellParseResults.Add(tableCellParseResult);

                    if (!String.IsNullOrEmpty(cellTextParseError))
                    {
                        tableParseResult.AddLog(rowIndex, cellIndex, cellTextParseError);
                    }
                }
            }
            else
            {
                // A single entry parses the text from tableCell.JoinedValues("") instead of the
                // filtered lines, so no surplus-line message is ever logged for it.
                var valuableColumnCaptionParseSettings = valuableColumnCaptionParseSettingsCollection[0];

                var tableCellParseResult = ParseCellText(tableCell.JoinedValues(""), valuableColumnCaptionParseSettings, out var cellTextParseError);
                tableCellParseResults.Add(tableCellParseResult);

                if (!String.IsNullOrEmpty(cellTextParseError))
                {
                    tableParseResult.AddLog(rowIndex, cellIndex, cellTextParseError);
                }
            }

            return tableCellParseResults;
        }

        /// <summary>
        /// Builds one result per settings entry, each with the trimmed cell text and the same
        /// error; the sequence is lazy and AddRange in ParseTable enumerates it.
        /// </summary>
        private IEnumerable<TableCellParseResult> CreateTableParseCellResultsForError(ValuableColumnCaptionParseSettings[] valuableColumnCaptionParseSettingsCollection, string cellText, string error)
        {
            return valuableColumnCaptionParseSettingsCollection.Select(valuableColumnCaptionParseResult => new TableCellParseResult(valuableColumnCaptionParseResult, cellText.Trim(), error));
        }

        private TableCellParseResult ParseCellText(string cellText, ValuableColumnCaptionParseSettings valuableColumnCaptionParseSettings, out string error)
        {
            cellText = cellText.Trim();

            var cellTextParseResult = valuableColumnCaptionParseSettings.CellTextParser.Parse(cellText);
            // On failure the parser's Value carries the error description, which goes into the log
            // message while the trimmed input stays as the cell value; on success Value is the
            // parsed text and error is null.
            error = cellTextParseResult.IsError ? "значение ячейки '" + cellText + "', ошибка: " + cellTextParseResult.Value : null;

            var newCellText = String.Empty;

            if (cellTextParseResult.IsError)
            {
                newCellText = cellText;
            }
            else
            {
                newCellText = cellTextParseResult.Value;
            }

            return new TableCellParseResult(valuableColumnCaptionParseSettings, newCellText, error);
        }
    }
}
