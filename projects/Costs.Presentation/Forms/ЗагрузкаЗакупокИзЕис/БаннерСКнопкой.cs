/*
 * A framed user control that shows a label with a button on its right, re-raises the button's
 * click as ButtonClick and shows HintText as a tooltip over the label. The border is painted by
 * the control itself. Changing its colour or width invalidates the control so the next paint uses
 * the new values. The control creates its own tooltip and disposes of it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис
{
    /// <summary>
    /// Баннер в рамке: надпись, кнопка и подсказка к надписи; нажатие кнопки поднимает ButtonClick.
    /// </summary>
    public class БаннерСКнопкой : UserControl
    {
        private readonly Label label;
        private readonly Button button;
        private readonly ToolTip toolTip;
        private Color borderColor = Color.Gray;
        private int borderWidth = 1;
        private string hintText;

        public event EventHandler ButtonClick;

        public БаннерСКнопкой()
        {
            // AutoEllipsis truncates text that does not fit with "..." instead of wrapping it
            // under the button.
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            button = new Button { Dock = DockStyle.Right, AutoSize = true };
            // The banner, not the inner button, is passed as sender, so subscribers see the
            // control they subscribed to.
            button.Click += (s, e) => ButtonClick?.Invoke(this, EventArgs.Empty);
            toolTip = new ToolTip();
            // WinForms docks controls from the end of the collection, so the right-docked button
            // takes its width first and the Fill label gets the rest.
            Controls.Add(label);
            Controls.Add(button);
        }

        [DefaultValue(typeof(Color), "Gray")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return borderWidth; }
            // Negative widths are clamped to 0, and OnPaint then draws no border.
            set { borderWidth = Math.Max(0, value); Invalidate(); }
        }

        public string ButtonText
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public string HintText
        {
            get { return hintText; }
            set
            {
                hintText = value;
                toolTip.SetToolTip(label, value);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderWidth <= 0)
                return;
            using (var pen = new Pen(borderColor, borderWidth))
            {
                // A pen is centred on its path, so the rectangle is inset by half the width. For
                // width 3 on a 100×40 control, it is drawn at 1.5,1.5 with size 97×37, which keeps
                // the stroke within 0..100.
                var half = borderWidth / 2f;
                e.Graphics.DrawRectangle(pen, half, half, Width - borderWidth, Height - borderWidth);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip is not in a components container, so it is disposed here explicitly.
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
