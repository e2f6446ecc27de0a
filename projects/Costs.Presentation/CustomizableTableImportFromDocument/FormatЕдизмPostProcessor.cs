/*
 * Walks every cell of every parsed row and rewrites, in place, the unit-of-measure cells, which it
 * finds by their column caption text.
 */
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    //Для случаев когда "единица измерения" написана как "старая (новая)" - оставляем только "старая"
    internal class FormatЕдизмPostProcessor : ITablePostProcessor
    {
        public void PostProcess(TableParseResult tableParseResult)
        {
            foreach (var row in tableParseResult.TableRowParseResultList)
            {
                foreach (var cell in row.TableCellParseResultList)
                {
                    var содержитОтносительно = cell.ValuableColumnCaptionParseSettings.Caption.Contains("Единица измерения");
                    var содержитСкобки = !string.IsNullOrEmpty(cell.Value) && cell.Value.Contains("(") && cell.Value.Contains(")");
                    if (содержитОтносительно && содержитСкобки)
                    {
                        // Cutting at the first "(" and trimming turns "кг (килограмм)" into "кг".
                        // The check only needs both brackets to be present, not in any order.
                        var indexSkobki = cell.Value.IndexOf("(");
                        var value = cell.Value.Remove(indexSkobki);
                        value = value.Trim();

                        cell.SetValue(value);
                    }
                }
            }
        }
    }
}
