/*
 * Declares a row with a settable Skip flag, a column count, and cell lookup by column index.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public interface ITableRow
    {
        bool Skip { get; set; }
        ITableCell GetCell(int columnIndex);
        int ColumnCount { get; }
    }
}
