using System;
using System.Windows.Forms;

namespace Mirivex.Controls.Utility
{
    /// <summary>
    /// Lets a scrollable panel scroll on the mouse wheel while the pointer is over any of its
    /// children, not only when the panel itself has focus.
    /// </summary>
    public class ScrollHelper
    {
        private readonly ScrollableControl scrollableControl;

        public ScrollHelper(ScrollableControl scrollableControl)
        {
            this.scrollableControl = scrollableControl ?? throw new ArgumentNullException(nameof(scrollableControl));
        }

        /// <summary>
        /// Hooks the wheel of the panel and of every child, present and added later.
        /// </summary>
        public void EnableScrollOnMouseWheel()
        {
            Attach(scrollableControl);
        }

        private void Attach(Control control)
        {
            if (control != scrollableControl)
            {
                control.MouseWheel += OnMouseWheel;
            }
            control.ControlAdded += OnControlAdded;
            foreach (Control child in control.Controls)
            {
                Attach(child);
            }
        }

        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            Attach(e.Control);
        }

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (!scrollableControl.VerticalScroll.Visible)
            {
                return;
            }
            // AutoScrollPosition reads negative and is set positive.
            var current = -scrollableControl.AutoScrollPosition.Y;
            var step = scrollableControl.VerticalScroll.SmallChange * 3;
            var target = e.Delta > 0 ? current - step : current + step;
            target = Math.Max(0, Math.Min(target, scrollableControl.VerticalScroll.Maximum));
            scrollableControl.AutoScrollPosition = new System.Drawing.Point(-scrollableControl.AutoScrollPosition.X, target);
        }
    }
}
