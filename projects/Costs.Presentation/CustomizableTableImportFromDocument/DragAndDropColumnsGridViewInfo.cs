/*
 * Gives the grid's group panel a height that a DragAndDropColumnsGridView can override with a
 * positive CustomGroupPanelHeight. Any other view, and a zero or negative value, falls back to a
 * height built from the column row height and the padding.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public class DragAndDropColumnsGridViewInfo : GridViewInfo
    {
        private int _padding;

        public DragAndDropColumnsGridViewInfo(GridView gridView, int padding)
            : base(gridView)
        {
            _padding = padding;
        }

        protected override int CalcGroupPanelHeight()
        {
            var columnsGridsView = View as DragAndDropColumnsGridView;

            if (columnsGridsView?.CustomGroupPanelHeight > 0)
            {
                return columnsGridsView.CustomGroupPanelHeight;
            }

            // Two column rows plus four paddings; for example, ColumnRowHeight 20 and padding 5
            // give 40 + 20 = 60.
            return (ColumnRowHeight * 2) + (_padding * 4);
        }
    }
}
