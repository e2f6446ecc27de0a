/*
 * A drop target for dragged column headers, bound to a grid column and always aligned vertically
 * with the given padding.
 */
using DevExpress.XtraGrid.Columns;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal sealed class ColumnDropSpot : DropSpot
    {
        public GridColumn GridColumn { get; set; }

        public ColumnDropSpot(DraggingColumnHeaderBuffer draggingColumnHeaderBuffer, int padding) : base(
            draggingColumnHeaderBuffer, ColumnHeaderAlignment.Vertical, padding)
        {
            
        }
    }
}
