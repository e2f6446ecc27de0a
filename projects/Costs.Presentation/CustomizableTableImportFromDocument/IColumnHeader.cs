/*
 * Declares a column header with a read-only caption and two settable position indices.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public interface IColumnHeader
    {
        string Caption { get; }
        int ColumnIndex { get; set; }
        int IndexInsideColumn { get; set; }
    }
}
