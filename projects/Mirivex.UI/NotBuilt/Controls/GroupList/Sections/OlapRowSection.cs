/*
 * Lays out one OLAP row as one cell per header column that has a display value, and sizes the row
 * to its tallest cell.
 */
using System;
using System.Drawing;
using Mirivex.Controls.GroupList.ExportGrid;

namespace Mirivex.Controls.GroupList.Sections
{
    public class OlapRowSection : RowSection
    {
        private int _groupIndentWidth;
        private HeaderSection _headerSection;
        private OlapRowIdentifier olapRowIdentifier;

        public OlapRowSection(GridViewControl gridViewControl, OlapRowIdentifier rowIdentifier, HeaderSection headerSection, int position, int groupIdentWidth)
            : base(gridViewControl, rowIdentifier, headerSection, position, groupIdentWidth)
        {
            _groupIndentWidth = groupIdentWidth;
            _headerSection = headerSection;
            this.olapRowIdentifier = rowIdentifier;
        }

        public override bool CanDrag => false;

        public override void Layout(GraphicsSettings gs, Size maximumSize)
        {
            // Old cells are discarded first so repeated layouts don't accumulate children.
            DeleteChildren();

            int y = Location.Y, groupWidth = _groupIndentWidth;

            foreach (Section s in _headerSection.Childrens)
            {
                HeaderColumnSection headerColumn = s as HeaderColumnSection;
                if (headerColumn != null && olapRowIdentifier.Values.ContainsKey(headerColumn.Column))
                {
                    OlapCellSection cell = new OlapCellSection(Host, headerColumn, olapRowIdentifier.Values[headerColumn.Column]);
                    Childrens.Add(cell);
                    cell.Location = new Point(headerColumn.Location.X + groupWidth, Location.Y);
                    cell.Layout(gs, new Size(headerColumn.Rectangle.Width - groupWidth, maximumSize.Height));
                    y = Math.Max(y, cell.Rectangle.Bottom);
                }
                // Only the first header child is shifted by the group indent; e.g. an indent of 20
                // and a first column at X 0 of width 100 give a cell at X 20 that is 80 wide,
                // while later cells use their full column width.
                groupWidth = 0;
            }

            // Height is the span from the row top to the lowest cell bottom, but never below
            // MinimumHeight.
            var selfHeight = MinimumHeight;
            if (y - Rectangle.Top > MinimumHeight)
                selfHeight = y - Rectangle.Top;
            Size = new Size(HeaderSection.Rectangle.Width, selfHeight);
        }

        public bool IsSelected => this.ListSection.SelectedItems.IsSelected(this.RowIdentifier);
    }
}
