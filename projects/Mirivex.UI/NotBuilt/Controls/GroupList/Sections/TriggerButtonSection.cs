/*
 * Draws a small icon button that shows one of two images depending on a state it reads through a
 * callback, and reports clicks to subscribers. The state is never stored: Checked invokes the
 * callback on every read, so the icon and the value handed to handlers follow whatever the
 * callback currently returns. Paint can draw a header-style background, adds a highlight fill with
 * a border while the mouse is over it, and then draws the icon. The mouse enter and leave handlers
 * invalidate so that highlight appears and clears.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Mirivex.Controls.GroupList.Sections
{
    public class TriggerButtonSection : Section
    {
        private readonly Image _icon1;
        private readonly Image _icon2;
        private readonly Func<bool> checkedFunc;

        private event OnTriggerButtonPressedDelegate _onTriggerButtonPressed;

        public enum TriggerButtonSectionStates
        {
            FirstState,
            SecondState
        }

        public bool DrawBackground { get; set; }
        public bool UseParentHeight { get; set; }

        public TriggerButtonSection(ISectionHost hostControl, Image icon1, Image icon2, Func<bool> checkedFunc)
            : base(hostControl)
        {
            this._icon1 = icon1;
            this._icon2 = icon2;
            this.checkedFunc = checkedFunc;
            // Initial size is the first icon plus 1 pixel of padding on each side.
            this.Size = new Size(_icon1.Size.Width + 2, _icon1.Size.Height + 2);
            this.UseParentHeight = false;
        }

        public bool Checked
        {
            get
            {
                // Evaluated on every read; nothing is cached here.
                return checkedFunc.Invoke();
            }
        }

        public event OnTriggerButtonPressedDelegate OnTriggerButtonPressed
        {
            add { _onTriggerButtonPressed += value; }
            remove { _onTriggerButtonPressed -= value; }
        }

        public override void PaintBackground(GraphicsSettings gs, Rectangle clipRect)
        {
            // Fills Rectangle as given, without host conversion, before the base background.
            gs.Graphics.FillRectangle(SystemBrushes.ControlDark, Rectangle);
            base.PaintBackground(gs, clipRect);
        }

        public override void Paint(GraphicsSettings gs, Rectangle clipRect)
        {
            Rectangle rectHost = ToHostRectangle(Rectangle);

            if (DrawBackground)
            {
                // Uses the themed header look when visual styles are available and a flat Control
                // fill otherwise.
                if (VisualStyleRenderer.IsSupported)
                {
                    VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.Header.Item.Normal);
                    renderer.DrawBackground(gs.Graphics, rectHost);
                }
                else
                {
                    gs.Graphics.FillRectangle(SystemBrushes.Control, rectHost);
                }
            }

            if (MouseOver)
            {
                this.RenderSelectedButtonFill(gs.Graphics, rectHost);
                using (Pen p = new Pen(ProfessionalColors.ButtonCheckedHighlightBorder))
                    gs.Graphics.DrawRectangle(p, rectHost.X, rectHost.Y, rectHost.Width - 1, rectHost.Height - 1);
            }

            // The icon is left-aligned and vertically centred. For a 20 pixel high button and a 16
            // pixel icon, the rectangle starts 2 pixels down and is 18 high. Inflate then moves it
            // to 3 pixels down and 1 across at the icon's natural 16 pixels.
            Rectangle drawRect = new Rectangle(rectHost.X, rectHost.Y + ((rectHost.Height - CurrentIcon.Size.Height) / 2), CurrentIcon.Size.Width + 2, CurrentIcon.Size.Height + 2);
            drawRect.Inflate(-1, -1);
            gs.Graphics.DrawImage(CurrentIcon, drawRect);
        }

        public override void Layout(GraphicsSettings gs, Size maximumSize)
        {
            // Only the height follows the offered size and the width stays icon-based; without
            // UseParentHeight the size is left unchanged.
            if (UseParentHeight)
                Size = new Size(Size.Width, maximumSize.Height);
        }

        private void RenderSelectedButtonFill(Graphics g, Rectangle bounds)
        {
            // Zero-size bounds draw nothing.
            if ((bounds.Width == 0) || (bounds.Height == 0))
            {
                return;
            }

            using (Brush br = new SolidBrush(
                     ProfessionalColors.ButtonSelectedHighlight))
            {
                g.FillRectangle(br, bounds);
            }

        }

        private Image CurrentIcon
        {
            get
            {
                // Checked shows the first icon and unchecked the second.
                if (!Checked)
                    return _icon2;
                else
                    return _icon1;
            }
        }

        /// <summary>
        /// Press and release do nothing here; only a full click raises the event.
        /// </summary>
        public override void MouseDown(MouseEventArgs e)
        {
        }

        public override void MouseUp(MouseEventArgs e)
        {
        }

        public override void MouseClick(MouseEventArgs e)
        {
            // Handlers get the current Checked value; the button flips no state itself, so the
            // icon changes only when the callback's result does.
            if (_onTriggerButtonPressed != null)
                _onTriggerButtonPressed(Checked);
        }

        // called when mouse just entered the section bounds
        public override void MouseEnter()
        {
            base.MouseEnter();
            Invalidate();
        }

        // called when mouse just leaved the section bounds
        public override void MouseLeave()
        {
            base.MouseLeave();
            Invalidate();
        }
    }
}
