/*
 * Groups a table's rows by an anonymous key of two cell values (name and ОКПД2/КТРУ code) and
 * hands each group on as a separate chunk, so the base extractor builds its columns per group
 * instead of across the whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Строки группируются по наименованию объекта закупки и ОКПД2/КТРУ,
    /// чтобы колонки извлекались отдельно для каждой группы строк.
    /// </summary>
    internal class GroupedTableColumnsExtractor : TableColumnsExtractor
    {
        protected override IEnumerable<IEnumerable<TableRowParseResult>> ChunkTableRows(TableParseResult tableParseResult)
        {
            // GroupBy yields groups in order of each key's first appearance and keeps rows in
            // their original order, and ToArray runs the grouping once.
            return tableParseResult.TableRowParseResultList
                .GroupBy(c => GetRowGroupingKey(c))
                .ToArray()
                .Select(g => g.AsEnumerable());
        }

        private Object GetRowGroupingKey(TableRowParseResult tableRowParseResult)
        {
            string name = tableRowParseResult.TableCellParseResultList
                .FirstOrDefault(c => c.ValuableColumnCaptionParseSettings.Caption == "Наименование объекта закупки")?.Value;
            // A missing cell or a null value both become an empty string, so those rows share a
            // group with rows whose value is empty.
            if (name == null)
                name = string.Empty;
            string kpod = tableRowParseResult.TableCellParseResultList
                .FirstOrDefault(c => c.ValuableColumnCaptionParseSettings.Caption == "ОКПД2/КТРУ")?.Value ?? string.Empty;

            // Anonymous types compare by value, so ("Бумага", "17.12") matches another ("Бумага",
            // "17.12") but not ("Бумага", "").
            return new { name, kpod };
        }
    }
}
