/*
 * Lays out and paints one bold text value in a summary row, sized and aligned from the header
 * column it sits under. The constructor derives a bold font from the host font once. Layout
 * measures the text, wrapped to the cell width when the column wraps text. Paint draws it with the
 * same wrap mode and the column's horizontal and vertical alignment. It uses highlight text colour
 * when the enclosing row is selected and its list has focus, which needs a RowSection parent whose
 * own parent is a ListSection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls.Utility.Win32API;

namespace Mirivex.Controls.GroupList.Sections
{
    public class SummaryCellSection : Section
    {
        private HeaderColumnSection _hcs;
        private string _value;

        private Font font;

        public SummaryCellSection(ISectionHost host, HeaderColumnSection hcs, string value)
            : base(host)
        {
            _hcs = hcs;
            _value = value;

            // Made once per cell and returned by Font, so measuring and painting use the same
            // face.
            font = new Font(Host.Font, FontStyle.Bold);
        }

        public override void Layout(GraphicsSettings gs, Size maximumSize)
        {
            SizeF size;

            // Wrapped measuring takes 5 pixels off the width to match the left inset in
            // DrawRectangle; unwrapped measuring gives a single-line size.
            if (HeaderColumnSection.Column.WrapText)
                size = (SizeF)GdiPlusEx.MeasureString(gs.Graphics, _value, Font, maximumSize.Width - 5);
            else
                size = gs.Graphics.MeasureString(_value, Font);

            // Empty or short text still gets at least MinimumHeight.
            if (size.Height < MinimumHeight)
                size.Height = MinimumHeight;

            // Width always fills the offered width, and height adds 4 pixels of padding: a
            // measured 13.6 truncates to 13 and gives 17.
            Size = new Size(maximumSize.Width, (int)size.Height + 4);
        }

        /// <summary>
        /// Unwrapped measure plus 4 pixels each way, with fractional sizes truncated.
        /// </summary>
        public virtual Size GetIdealSize(GraphicsSettings gs)
        {
            var size = gs.Graphics.MeasureString(_value, Font);

            return new Size((int)size.Width + 4, (int)size.Height + 4);
        }

        public override void Paint(GraphicsSettings gs, Rectangle clipRect)
        {
            Rectangle drawRect = DrawRectangle;

            GdiPlusEx.TextSplitting wrapText = HeaderColumnSection.Column.WrapText ? GdiPlusEx.TextSplitting.WrapCharacter : GdiPlusEx.TextSplitting.Normal;

            GdiPlusEx.DrawString(
                gs.Graphics,
                _value,
                Font,
                Host.FocusedSection == ListSection && RowSection.IsSelected ? SystemColors.HighlightText : Color,
                drawRect,
                GdiExAlignment,
                GdiExVerticalAlignment,
                wrapText,
                GdiPlusEx.Ampersands.Display);
        }

        public HeaderColumnSection HeaderColumnSection
        {
            get { return _hcs; }
            set { _hcs = value; }
        }

        /// <summary>
        /// Host coordinates inset 5 pixels from the left and 2 from the top, while the right and
        /// bottom edges stay where they were.
        /// </summary>
        protected Rectangle DrawRectangle
        {
            get
            {
                Rectangle rectHost = HostBasedRectangle;
                return new Rectangle(rectHost.X + 5, rectHost.Y + 2, rectHost.Width - 5, rectHost.Height - 2);
            }
        }

        protected Color Color
        {
            get
            {
                return SystemColors.MenuText;
            }
        }

        protected virtual Font Font
        {
            get
            {
                return font;
            }
        }

        /// <summary>
        /// Maps the column's alignment onto the drawing helper's; any other value throws
        /// NotSupportedException during painting.
        /// </summary>
        protected GdiPlusEx.Alignment GdiExAlignment
        {
            get
            {
                switch (_hcs.Column.Alignment)
                {
                    case Alignment.Left:
                        return GdiPlusEx.Alignment.Left;
                    case Alignment.Center:
                        return GdiPlusEx.Alignment.Center;
                    case Alignment.Right:
                        return GdiPlusEx.Alignment.Right;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Same mapping for vertical alignment, with the same throw on unknown values.
        /// </summary>
        protected GdiPlusEx.VAlignment GdiExVerticalAlignment
        {
            get
            {
                switch (_hcs.Column.VerticalAlignment)
                {
                    case VerticalAlignment.Bottom:
                        return GdiPlusEx.VAlignment.Bottom;
                    case VerticalAlignment.Center:
                        return GdiPlusEx.VAlignment.Center;
                    case VerticalAlignment.Top:
                        return GdiPlusEx.VAlignment.Top;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Casts without a check, so a parent of another type throws InvalidCastException.
        /// </summary>
        protected internal RowSection RowSection
        {
            get
            {
                return (RowSection)Parent;
            }
        }

        protected ListSection ListSection
        {
            get
            {
                return (ListSection)Parent.Parent;
            }
        }
    }
}
