using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Mirivex.Controls
{
    /// <summary>
    /// Компонент для отрисовки 3-мерных линий разделения элементов управления <br/>
    /// Для добавления линии на проект необходимо в панели элементов сначала 
    /// нажать правую кнопку мыши и в контекстном меню выбрать 
    /// команду "Выбрать элементы" и в появившемся диалоге выбрать класс "Bevel". <br/>
    /// Положение линии задаётся свойством Shape.
    /// </summary>
    public class Bevel : Control
    {
        /// <summary>
        /// Kept equal to the DefaultValue attribute and the initial _shape, so the designer
        /// serializes Shape only when it differs.
        /// </summary>
        private const Border3DSide DefaultShape = Border3DSide.Middle;

        private Border3DSide _shape;

        [DefaultValue(Border3DSide.Middle)]
        public Border3DSide Shape
        {
            get { return _shape; }
            set { _shape = value; Invalidate(); }
        }

        public Bevel()
        {
            // ResizeRedraw is required because the line position depends on the client size.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true); 
            SetStyle(ControlStyles.Selectable, false);
            _shape = Border3DSide.Middle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var r = ClientRectangle;
            var style = Border3DStyle.SunkenOuter;

            // The line is always 2 pixels thick; Middle centers it vertically, for example at y=10
            // for a height of 20. Other Border3DSide values draw nothing.
            switch (Shape)
            {
                case Border3DSide.Middle:
                    ControlPaint.DrawBorder3D(g, r.Left, (r.Top + r.Bottom) / 2, r.Width, 2, style);
                    break;
                case Border3DSide.All:
                    ControlPaint.DrawBorder3D(g, r.Left, r.Top, r.Width, r.Height, style);
                    break;
                case Border3DSide.Left:
                    ControlPaint.DrawBorder3D(g, r.Left, r.Top, 2, r.Height, style);
                    break;
                case Border3DSide.Top:
                    ControlPaint.DrawBorder3D(g, r.Left, r.Top, r.Width, 2, style);
                    break;
                case Border3DSide.Bottom:
                    ControlPaint.DrawBorder3D(g, r.Left, r.Bottom - 2, r.Width, 2, style);
                    break;
                case Border3DSide.Right:
                    ControlPaint.DrawBorder3D(g, r.Right - 2, r.Top, 2, r.Height, style);
                    break;
            }
            base.OnPaint(e);
        }
    }
}
