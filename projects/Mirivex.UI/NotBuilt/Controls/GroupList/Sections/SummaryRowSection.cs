/*
 * Lays out and paints a summary row with one SummaryCellSection for each header column that has a
 * summary, placed under that column. Layout rebuilds the children each time from the header's
 * current columns, then sizes the row to the header width and the tallest cell. Paint draws the
 * indent strip, the visible cells and a separator line. PaintBackground fills the row according to
 * selection and focus and adds a dotted focus rectangle. Selection is read from the list section's
 * selected items on each query.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Controls.Utility.Win32API;

namespace Mirivex.Controls.GroupList.Sections
{
    public class SummaryRowSection : RowSection
    {
        private int _groupIndentWidth;
        private HeaderSection _headerSection;
        private SummaryRowIdentifier _summaryRowIdentifier;

        public SummaryRowSection(GridViewControl gridViewControl, SummaryRowIdentifier rowIdentifier, HeaderSection headerSection, int position, int groupIdentWidth) :
            base(gridViewControl, rowIdentifier, headerSection, position, groupIdentWidth)
        {
            _groupIndentWidth = groupIdentWidth;
            _headerSection = headerSection;
            _summaryRowIdentifier = rowIdentifier;                
        }

        /// <summary>
        /// Summary rows cannot be dragged.
        /// </summary>
        public override bool CanDrag
        {
            get
            {
                return false;
            }
        }

        public override void Layout(GraphicsSettings gs, System.Drawing.Size maximumSize)
        {
            // Old cells are dropped first, so repeated layouts don't stack duplicate children.
            DeleteChildren();

            int yMax = Location.Y;
            // The group indent shifts only the first header child; xOffset resets to 0 after the
            // first pass whether or not that child got a cell.
            int xOffset = _groupIndentWidth;
            foreach (var s in _headerSection.Childrens)
            {
                HeaderColumnSection hcs = s as HeaderColumnSection;
                if (hcs != null && _summaryRowIdentifier.SummariesAsString.ContainsKey(hcs.Column))
                {
                    SummaryCellSection csection = Host.SectionFactory.CreateSummaryCellSection(Host, hcs, _summaryRowIdentifier.SummariesAsString[hcs.Column]);

                    Childrens.Add(csection);
                    // With a 20 pixel indent and a first column at X 0 and 100 wide, the cell sits
                    // at X 20 and is laid out 80 wide.
                    csection.Location = new Point(hcs.Location.X + xOffset, this.Location.Y);

                    csection.Layout(gs, new Size(hcs.Rectangle.Width - xOffset, maximumSize.Height));

                    // Tracks the lowest cell bottom so the row can grow to fit it.
                    yMax = Math.Max(yMax, csection.Rectangle.Bottom);
                }

                xOffset = 0;
            }

            int _minimumHeignt = this.MinimumHeight;
            // Height is the greater of MinimumHeight and the span from the row top to the lowest
            // cell; with no cells it stays MinimumHeight.
            if (yMax - Rectangle.Top > this.MinimumHeight)
                _minimumHeignt = yMax - Rectangle.Top;

            this.Size = new Size(HeaderSection.Rectangle.Width, _minimumHeignt);
        }

        public override void Paint(GraphicsSettings gs, System.Drawing.Rectangle clipRect)
        {
            Rectangle rectDrawing;

            // Rows with cells keep an indent strip and start the separator after it; rows without
            // cells use the whole host rectangle.
            if (this.Childrens.Count > 0)
            {
                Rectangle rectHost = HostBasedRectangle;
                Rectangle rectIndent = new Rectangle(
                    rectHost.X,
                    base.Rectangle.Y,
                    this._groupIndentWidth,
                    rectHost.Height);

                rectDrawing = new Rectangle(
                    rectHost.X + _groupIndentWidth,
                    base.Rectangle.Y,
                    rectHost.Width - _groupIndentWidth,
                    base.Rectangle.Height);

                PaintIndentArea(gs.Graphics, rectIndent);
            }
            else
            {   
                rectDrawing = HostBasedRectangle;
            }

            // Draw all the Child Sections.
            foreach (Section s in this.Childrens)
            {
                // Cells outside the clip area are skipped.
                if (clipRect.IntersectsWith(s.HostBasedRectangle))
                    s.Paint(gs, clipRect);
            }

            // Draw our Border.
            PaintSeparatorLine(gs.Graphics, rectDrawing);
        }

        public override void PaintBackground(GraphicsSettings gs, Rectangle clipRect)
        {
            PaintSelection(gs);

            this.DrawnSelected = this.IsSelected;

            // Paint focus rectangle -without- hiding columns or row data
            if (IsFocused)
            {
                Rectangle rect = HostBasedRectangle;
                int groupIndent = this.IndentWidth;
                // Starts after IndentWidth so the indent area is left out of the outline.
                Rectangle focusRect = new Rectangle(rect.X + groupIndent, rect.Y, rect.Width - groupIndent, base.Rectangle.Height);

                // Shrinking by 1 and 2 keeps the dotted outline's right and bottom edges inside
                // the row.
                focusRect.Width -= 1;
                focusRect.Height -= 2;
                using (Pen pn = new Pen(SystemColors.ControlDark))
                {
                    pn.DashStyle = DashStyle.Dot;
                    gs.Graphics.DrawRectangle(pn, focusRect);
                }
            }
        }

        public void PaintSelection(GraphicsSettings gs)
        {
            // Selected with a focused list uses Highlight, selected without focus uses ButtonFace,
            // and unselected uses ControlLight.
            if (IsSelected)
                gs.Graphics.FillRectangle((Host.FocusedSection == this.ListSection) ? SystemBrushes.Highlight : SystemBrushes.ButtonFace, Rectangle);
            else
                gs.Graphics.FillRectangle(SystemBrushes.ControlLight, Rectangle);
        }

        public bool IsSelected
        {
            get
            {
                // Looked up fresh on each read, keyed by this row's identifier.
                return this.ListSection.SelectedItems.IsSelected(this.RowIdentifier);
            }
        }
    }
}
