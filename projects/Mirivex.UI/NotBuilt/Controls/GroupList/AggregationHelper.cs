/*
 * Builds per-column lookups of one tree node's values for summary rows. One holds display strings
 * and the other values for Excel, both read from the node for the given item list.
 */
using System.Collections.Generic;
using Mirivex.Controls.GroupList.ItemsTree;

namespace Mirivex.Controls.GroupList
{
    /// <summary>
    /// Данный класс инкапсулирует логику построения вспомогательных коллекций для итоговых строк
    /// </summary>
    internal class AggregationHelper
    {
        public static Dictionary<Column, string> GetStringValues(ColumnList columns, List<object> items, ItemsTreeNode item)
        {
            var result = new Dictionary<Column, string>();
            foreach (var col in columns)
            {
                // Indexer assignment, so a column repeated in the list keeps its last value
                // instead of throwing.
                result[col] = item.GetValueString(items, col);
            }
            return result;
        }

        public static Dictionary<Column, object> GetExcelValues(ColumnList columns, List<object> items, ItemsTreeNode item)
        {
            var result = new Dictionary<Column, object>();
            foreach (var col in columns)
            {
                result[col] = item.GetValueExcel(items, col);
            }
            return result;
        }
    }
}
