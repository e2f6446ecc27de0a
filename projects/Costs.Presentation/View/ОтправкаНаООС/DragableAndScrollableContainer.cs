/*
 * Hosts a vertical stack of HtmlPanelControl items that the user can drag, scrolling automatically
 * when the pointer goes past the top or bottom edge. Items are docked to the top in the order
 * given. A mouse-down on an item raises BeginDrag, and if a handler allows the drag, the container
 * captures the mouse so that later moves and the release reach OnMouseMove and OnMouseUp even
 * outside its bounds. Each move is hit-tested to find the item under the pointer, drives the
 * scroll timer and raises DragOver. Releasing raises DragDrop and resets the drag state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Controls.Utility;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    public partial class DragableAndScrollableContainer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Items in reverse display order: the last item passed to AddRange comes first here and
        /// the top item last, so CalcHitTest walks it backwards to go top to bottom.
        /// </summary>
        private readonly List<HtmlPanelControl> controls = new List<HtmlPanelControl>();

        /// <summary>
        /// Non-null only between an allowed BeginDrag and the next mouse-up; Dragging tests this.
        /// </summary>
        private HtmlPanelControl draggedControl;
        /// <summary>
        /// Item currently tinted as the drop target, and below it its background color from before
        /// tinting, restored when the pointer leaves it or the drag ends.
        /// </summary>
        private HtmlPanelControl lastDragOverControl;
        private Color lastDragOverControlColor = Color.Transparent;

        /// <summary>
        /// Tint for a target whose DragOver handlers set AllowDrop; the next color is used
        /// otherwise.
        /// </summary>
        private readonly Color dragOverColorYes = Color.FromArgb(255, 200, 100);
        private readonly Color dragOverColorNo = Color.FromArgb(180, 180, 180);

        private ScrollDirection scrollDirection;
        /// <summary>
        /// Divisor set by GetScrollSpeed from how far the pointer is past the edge; a smaller value
        /// scrolls faster.
        /// </summary>
        private ScrollSpeed scrollSpeed = ScrollSpeed.Medium;
        
        public DragableAndScrollableContainer()
        {
            InitializeComponent();
            MouseUp += OnMouseUp;
            MouseMove += OnMouseMove;
            scrollTimer.Tick += ScrollTimerOnTick;
            // 50 ms gives 20 ticks per second, a figure GetScrollDelta derives from Interval.
            scrollTimer.Interval = 50;
        }

        public event EventHandler<DragOverArgs> DragOver;
        public event EventHandler<DragDropArgs> DragDrop;
        public event EventHandler<BeginDragArgs> BeginDrag;

        public void Clear()
        {
            LongRedraw(InnerClear);
        }

        public void AddRange(IEnumerable<HtmlPanelControl> toAdd)
        {
            LongRedraw(() => InnerAddRange(toAdd));
        }

        public void Update(IEnumerable<HtmlPanelControl> finalList)
        {
            // Clearing and refilling inside one LongRedraw keeps the whole replacement in a single
            // suspended span.
            LongRedraw(() =>
            {
                InnerClear();
                InnerAddRange(finalList);
            });
        }

        /// <summary>
        /// Runs a batch change between SuspendDrawing/ResumeDrawing and SuspendLayout/ResumeLayout;
        /// the finally block resumes both even if the action throws.
        /// </summary>
        private void LongRedraw(Action action)
        {
            this.SuspendDrawing();

            try
            {
                SuspendLayout();
                action.Invoke();
            }
            finally
            {
                ResumeLayout();
                this.ResumeDrawing();
            }
        }

        private void InnerClear()
        {
            // Setting Parent to null takes each item out of this container's Controls; this method
            // does not dispose them.
            foreach (var control in controls)
                control.Parent = null;

            controls.Clear();
        }

        private void InnerAddRange(IEnumerable<HtmlPanelControl> toAdd)
        {
            // With Dock = Top, the most recently added control is docked first and lands at the
            // top, so adding in reverse leaves the first item of toAdd at the top.
            foreach (var control in toAdd.Reverse())
            {
                control.Parent = this;
                control.Dock = DockStyle.Top;
                control.BeginDrag += ControlOnBeginDrag;
                controls.Add(control);
            }
        }

        private bool Dragging => draggedControl != null;

        /// <summary>
        /// Raised by an item's mouse-down. AllowDrag starts false, so unless a BeginDrag handler
        /// sets it to true, no drag begins.
        /// </summary>
        private void ControlOnBeginDrag(object sender, EventArgs eventArgs)
        {
            var control = (HtmlPanelControl)sender;

            var dragArgs = new BeginDragArgs(control);
            BeginDrag?.Invoke(this, dragArgs);

            if (!dragArgs.AllowDrag)
                return;

            draggedControl = control;
            Cursor = Cursors.NoMoveVert;
            // Capturing the mouse routes the rest of the gesture to this container's MouseMove and
            // MouseUp, with coordinates that may lie above or below it.
            Capture = true;
        }

        private void OnMouseUp(object sender, MouseEventArgs mouseEventArgs)
        {
            if (!Dragging)
                return;

            // The finally block ends the drag, stops auto-scroll and restores the tinted item's
            // color even when a DragDrop handler throws.
            try
            {
                DragDrop?.Invoke(this, new DragDropArgs(draggedControl, CalcHitTest(mouseEventArgs.Location)));
            }
            finally
            {
                Capture = false;
                Cursor = Cursors.Default;
                draggedControl = null;
                scrollTimer.Enabled = false;

                if (lastDragOverControl != null)
                    lastDragOverControl.BackColor = lastDragOverControlColor;

                lastDragOverControl = null;
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs mouseEventArgs)
        {
            if (!Dragging)
                return;

            var hitTestArgs = CalcHitTest(mouseEventArgs.Location);

            // Auto-scroll runs only while a scrollbar is shown and the pointer is past the top or
            // bottom edge; the speed depends on how many pixels past the edge it is.
            if (VerticalScroll.Visible)
            {
                if (hitTestArgs.Region == HitTestRegion.Above)
                {
                    scrollDirection = ScrollDirection.Up;
                    // -Y is the distance above the top edge; for example, Y = -70 gives 70 and so
                    // Medium.
                    scrollSpeed = GetScrollSpeed(-mouseEventArgs.Y);
                    scrollTimer.Enabled = true;
                }
                else if (hitTestArgs.Region == HitTestRegion.Under)
                {
                    scrollDirection = ScrollDirection.Down;
                    scrollSpeed = GetScrollSpeed(mouseEventArgs.Y - Height);
                    scrollTimer.Enabled = true;
                }
                else
                {
                    scrollDirection = ScrollDirection.No;
                    scrollTimer.Enabled = false;
                }
            }
            else
            {
                scrollDirection = ScrollDirection.No;
                scrollTimer.Enabled = false;
            }

            var dragArgs = new DragOverArgs(draggedControl, hitTestArgs);

            // InnerOnDragOver runs in finally so the highlight follows the pointer even if a
            // handler throws, and it reads AllowDrop after handlers have had their chance to set
            // it.
            try
            {
                DragOver?.Invoke(this, dragArgs);
            }
            finally
            {
                InnerOnDragOver(dragArgs);
            }
        }

        /// <summary>
        /// Recolors only when the item under the pointer changes, so AllowDrop is read once on
        /// entering an item. Over.Control is null outside items, which just restores the previous
        /// item.
        /// </summary>
        private void InnerOnDragOver(DragOverArgs args)
        {
            var dragOverControl = args.Over.Control;

            if (dragOverControl == lastDragOverControl)
                return;

            if (lastDragOverControl != null)
                lastDragOverControl.BackColor = lastDragOverControlColor;

            if (dragOverControl != null)
            {
                // Save the item's own color before tinting so it can be put back later.
                lastDragOverControlColor = dragOverControl.BackColor;
                dragOverControl.BackColor = args.AllowDrop ? dragOverColorYes : dragOverColorNo;
            }

            lastDragOverControl = dragOverControl;
        }

        public enum HitTestRegion { Control, Above, Under, EmptySpace }

        /// <summary>
        /// Result of CalcHitTest; Control is set only when Region is Control.
        /// </summary>
        public class HitTestInfo
        {
            public HtmlPanelControl Control { get; private set; }
            public HitTestRegion Region { get; private set; }

            public HitTestInfo(HitTestRegion region)
            {
                if (region == HitTestRegion.Control)
                    throw new Exception("Use ctor HitTestInfo(SmartPanelControl control)");

                Region = region;
            }

            public HitTestInfo(HtmlPanelControl control)
            {
                Control = control;
                Region = HitTestRegion.Control;
            }
        }

        /// <summary>
        /// Point is in client coordinates. Y &lt; 0 is Above and Y &gt; Height is Under; otherwise
        /// item heights are summed from the top, starting at minus the scroll offset, until the sum
        /// passes Y. Example: scroll value 30, two items 62 high, Y = 40: -30 + 62 = 32 is not past
        /// 40, but 32 + 62 = 94 is, so the second item is hit. Below the last item is EmptySpace.
        /// </summary>
        private HitTestInfo CalcHitTest(Point point)
        {
            if (point.Y < 0)
                return new HitTestInfo(HitTestRegion.Above);

            if (point.Y > Height)
                return new HitTestInfo(HitTestRegion.Under);

            var y = VerticalScroll.Visible ? -VerticalScroll.Value : 0;

            foreach (var control in controls.AsEnumerable().Reverse())
            {
                y += control.Height;
                if (y > point.Y)
                    return new HitTestInfo(control);
            }

            return new HitTestInfo(HitTestRegion.EmptySpace);
        }

        /// <summary>
        /// Moves the scroll position by GetScrollDelta, clamped to the scrollbar's
        /// Minimum..Maximum; AutoScrollPosition is set with the positive offset. Any exception
        /// stops the timer rather than recurring every tick.
        /// </summary>
        private void ScrollTimerOnTick(object sender, EventArgs eventArgs)
        {
            try
            {
                var delta = GetScrollDelta();

                var val = VerticalScroll.Value + delta;

                if (val < VerticalScroll.Minimum)
                    val = VerticalScroll.Minimum;
                else if (val > VerticalScroll.Maximum)
                    val = VerticalScroll.Maximum;

                AutoScrollPosition = new Point(0, val);
            }
            catch
            {
                scrollTimer.Enabled = false;
            }
        }

        private int GetScrollDelta()
        {
            if (!VerticalScroll.Visible)
                return 0;

            // Scrollable distance: content height minus visible height.
            var height = DisplayRectangle.Height - Height;

            // Spreads that distance over speed seconds of ticks (1000 / Interval = 20 per second),
            // with direction giving the sign. Example: distance 600 at Medium gives 600 / (3 * 20)
            // = 10 pixels per tick, so the full range takes about 3 seconds; integer division
            // truncates toward zero.
            return (int)scrollDirection * height / ((int)scrollSpeed * (1000 / scrollTimer.Interval));
        }

        /// <summary>
        /// delta is the pixel distance past the edge: over 100 is High, 51 to 100 is Medium,
        /// anything else is Low.
        /// </summary>
        private ScrollSpeed GetScrollSpeed(int delta)
        {
            if (delta > 100)
                return ScrollSpeed.High;

            if (delta > 50)
                return ScrollSpeed.Medium;

            return ScrollSpeed.Low;
        }

        private enum ScrollDirection { Up = -1, Down = 1, No = 0}
        /// <summary>
        /// Values are seconds to cross the full scroll range, as used in GetScrollDelta, so a
        /// higher value scrolls slower.
        /// </summary>
        private enum ScrollSpeed { Low = 5, Medium = 3, High = 1}

        public abstract class DragArgs : EventArgs
        {
            /// <summary>
            /// The item being dragged.
            /// </summary>
            public HtmlPanelControl Data { get; private set; }
            protected DragArgs(HtmlPanelControl data)
            {
                Data = data;
            }
        }

        public class BeginDragArgs : DragArgs
        {
            public bool AllowDrag { get; set; }
            public BeginDragArgs(HtmlPanelControl data) : base(data){ }
        }

        public class DragOverArgs : DragArgs
        {
            /// <summary>
            /// Set by DragOver handlers; if left false, the target gets the grey tint.
            /// </summary>
            public bool AllowDrop { get; set; }
            public HitTestInfo Over { get; private set; }

            public DragOverArgs(HtmlPanelControl data, HitTestInfo over) : base(data)
            {
                Over = over;
            }
        }

        public class DragDropArgs : DragArgs
        {
            public HitTestInfo Over { get; private set; }

            public DragDropArgs(HtmlPanelControl data, HitTestInfo over) : base(data)
            {
                Over = over;
            }
        }
    }
}
