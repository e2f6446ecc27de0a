/*
 * Merges consecutive rows that describe the same procurement object. Rows are grouped by the set
 * of their non-empty ОбъектЗакупки cell values, and in each group only the first row keeps those
 * values. Grouping finishes over the whole table before any value is cleared, so clearing cannot
 * change which group a row joins.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class СгруппироватьСтрокиПоЯчейкамОбъектаЗакупкиPostProcessor : ITablePostProcessor
    {
        public void PostProcess(TableParseResult tableParseResult)
        {
            var groups = СгруппироватьПоТипуЯчейкиИЗначению(tableParseResult);
            foreach (var (_, _, group) in groups)
            {
                УдалитьВсеЗначенияКромеПервого(group);
            }
        }

        /// <summary>
        /// The value and lastRecords tuple members stay null and 0 here; only the rows are used.
        /// </summary>
        private List<(string value, int lastRecords, List<TableRowParseResult> rows)> СгруппироватьПоТипуЯчейкиИЗначению(TableParseResult tableParseResult)
        {
            var groupRows = new List<(string value, int lastRecords, List<TableRowParseResult> rows)>();

            List<TableRowParseResult> currentGroup = null;
            var valuableСommonСells = new HashSet<string>();
            var localСommonСells = new HashSet<string>();
            
            foreach (var row in tableParseResult.TableRowParseResultList)
            {
                localСommonСells.Clear();
                foreach (var cell in row.TableCellParseResultList)
                {
                    if(cell.ValuableColumnCaptionParseSettings.ТипЯчейки == ТипЯчейки.ОбъектЗакупки)
                        if (!string.IsNullOrEmpty(cell.Value))
                            localСommonСells.Add(cell.Value);
                }

                // A row without any ОбъектЗакупки value joins no group and leaves the current set
                // untouched. Rows A, A, empty, A, B therefore give groups [1, 2, 4] and [5].
                if (localСommonСells.Count > 0)
                {
                    // The set comparison ignores order and duplicates, so values "x","y" and
                    // "y","x" keep a row in the same group.
                    if (!valuableСommonСells.SetEquals(localСommonСells))
                    {
                        currentGroup = new List<TableRowParseResult>();
                        groupRows.Add((null, 0, currentGroup));
                        valuableСommonСells.Clear();
                        foreach (var c in localСommonСells)
                        {
                            valuableСommonСells.Add(c);
                        }
                    }
                    currentGroup.Add(row);
                }


            }

            return groupRows;
        }

        private void УдалитьВсеЗначенияКромеПервого(List<TableRowParseResult> group)
        {
            // Every row after the first has its ОбъектЗакупки cells set to null; in the example
            // above, rows 2 and 4 are cleared.
            var tableRowParseResults = group.Skip(1);
            foreach (var row in tableRowParseResults)
            {
                foreach (var cell in row.TableCellParseResultList)
                {
                    if (cell.ValuableColumnCaptionParseSettings.ТипЯчейки == ТипЯчейки.ОбъектЗакупки)
                    {
                        cell.SetValue(null);
                    }
                }
            }
        }
    }
}
