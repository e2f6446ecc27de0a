using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mirivex.Controls
{
    /// <summary>
    /// Horizontal grip bar that the user drags up or down. It moves nothing by itself: while dragging it
    /// raises Moving with the splitter's current top (SplitY) and the top the mouse asks for (Y), both in
    /// the parent's coordinates, and the owner resizes what it borders, e.g. the container it is docked in.
    /// </summary>
    public class HSplitter : PanelControl
    {
        private int? grabOffset;

        public event SplitterEventHandler Moving;

        public HSplitter()
        {
            Cursor = Cursors.HSplit;
            Height = 9;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                grabOffset = e.Y;
                Capture = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (grabOffset == null || Parent == null)
                return;

            var y = Parent.PointToClient(PointToScreen(e.Location)).Y - grabOffset.Value;
            if (y != Top)
                Moving?.Invoke(this, new SplitterEventArgs(Left + e.X, y, Left, Top));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            grabOffset = null;
            Capture = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // three grip dots in the middle
            var cy = Height / 2 - 1;
            for (var i = -1; i <= 1; i++)
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, Width / 2 + i * 5 - 1, cy, 2, 2);
        }
    }
}
