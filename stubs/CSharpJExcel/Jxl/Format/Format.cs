// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Format): cell format, font, border and bold-style types,
// carried over to NPOI HSSF styles when a cell is written.
using NPOI.SS.UserModel;

namespace CSharpJExcel.Jxl.Format
{
    /// <summary>The format of a cell.</summary>
    public interface CellFormat
    {
        Font getFont();
    }

    /// <summary>A font of a cell format.</summary>
    public interface Font
    {
        string getName();
        double getPointSize();
        int getBoldWeight();
        bool isItalic();
    }

    /// <summary>A font weight (400 normal, 700 bold).</summary>
    public sealed class BoldStyle
    {
        public readonly int value;

        internal BoldStyle(int value)
        {
            this.value = value;
        }
    }

    /// <summary>Which sides of a cell a border applies to.</summary>
    public sealed class Border
    {
        public static readonly Border NONE = new Border(false, false, false, false);
        public static readonly Border ALL = new Border(true, true, true, true);
        public static readonly Border TOP = new Border(true, false, false, false);
        public static readonly Border BOTTOM = new Border(false, true, false, false);
        public static readonly Border LEFT = new Border(false, false, true, false);
        public static readonly Border RIGHT = new Border(false, false, false, true);

        internal readonly bool Top, Bottom, Left, Right;

        private Border(bool top, bool bottom, bool left, bool right)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
        }
    }

    /// <summary>The line of a border.</summary>
    public sealed class BorderLineStyle
    {
        public static readonly BorderLineStyle NONE = new BorderLineStyle(BorderStyle.None);
        public static readonly BorderLineStyle THIN = new BorderLineStyle(BorderStyle.Thin);
        public static readonly BorderLineStyle MEDIUM = new BorderLineStyle(BorderStyle.Medium);

        internal readonly BorderStyle Style;

        private BorderLineStyle(BorderStyle style)
        {
            Style = style;
        }
    }
}
