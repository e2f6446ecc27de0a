/*
 * Grid view whose view info is built with the given padding, carrying the group panel height that
 * the hosting control computes and sets.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public class DragAndDropColumnsGridView : GridView
    {
        public DragAndDropColumnsGridView(GridControl gridControl, int padding) : base(gridControl)
        {
            fViewInfo = new DragAndDropColumnsGridViewInfo(this, padding);
        }

        public int CustomGroupPanelHeight { get; set; }
    }
}
