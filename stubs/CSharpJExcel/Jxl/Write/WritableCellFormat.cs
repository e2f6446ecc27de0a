// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Write): writable cell formats and fonts, and the stock number
// and date formats; they become NPOI cell styles and fonts when a cell is written.
using System.Globalization;
using CSharpJExcel.Jxl.Biff;
using CSharpJExcel.Jxl.Format;
using NPOI.SS.UserModel;

namespace CSharpJExcel.Jxl.Write
{
    /// <summary>
    /// A cell format: either a copy of a cell's own style with changes on top, or a plain format built from a
    /// display format and font.
    /// </summary>
    public class WritableCellFormat : CellFormat
    {
        internal ICellStyle BaseStyle;
        internal IWorkbook BaseBook;
        internal string FormatString;
        internal WritableFont Font;
        internal BorderStyle? BorderTop, BorderBottom, BorderLeft, BorderRight;
        internal int? Indentation;

        /// <summary>
        /// This constructor is not public here, so outside code builds formats from a
        /// DisplayFormat, another CellFormat or WritableWorkbook.NORMAL_STYLE; the library's
        /// no-argument WritableCellFormat constructor is public.
        /// </summary>
        internal WritableCellFormat()
        {
        }

        internal WritableCellFormat(ICellStyle style, IWorkbook book)
        {
            BaseStyle = style;
            BaseBook = book;
        }

        public WritableCellFormat(CellFormat format)
        {
            if (format is WritableCellFormat other)
            {
                BaseStyle = other.BaseStyle;
                BaseBook = other.BaseBook;
                FormatString = other.FormatString;
                Font = other.Font == null ? null : new WritableFont(other.Font);
                BorderTop = other.BorderTop;
                BorderBottom = other.BorderBottom;
                BorderLeft = other.BorderLeft;
                BorderRight = other.BorderRight;
                Indentation = other.Indentation;
            }
            else if (format != null)
            {
                // When the format is not a WritableCellFormat, only its font is kept here and the
                // number format, borders and other settings are dropped, whereas the library's
                // copy constructor takes them all over.
                Font = new WritableFont(format.getFont());
            }
        }

        public WritableCellFormat(DisplayFormat format)
        {
            FormatString = format.getFormatString();
        }

        internal bool IsModified => FormatString != null || Font != null || BorderTop.HasValue || BorderBottom.HasValue
                                    || BorderLeft.HasValue || BorderRight.HasValue || Indentation.HasValue;

        internal string Key()
        {
            return string.Join("|", FormatString, Font?.Key(), BorderTop, BorderBottom, BorderLeft, BorderRight, Indentation);
        }

        public void setBorder(Border border, BorderLineStyle lineStyle)
        {
            if (border.Top) BorderTop = lineStyle.Style;
            if (border.Bottom) BorderBottom = lineStyle.Style;
            if (border.Left) BorderLeft = lineStyle.Style;
            if (border.Right) BorderRight = lineStyle.Style;
        }

        public void setFont(WritableFont font)
        {
            Font = font;
        }

        public Font getFont()
        {
            if (Font != null)
                return Font;
            if (BaseStyle != null)
                return new WritableFont(BaseStyle.GetFont(BaseBook));
            return new WritableFont();
        }

        public void setIndentation(int indentation)
        {
            Indentation = indentation;
        }

        /// <summary>The display format's index and text, for showing a number.</summary>
        internal void GetDisplayFormat(out short index, out string format)
        {
            if (FormatString != null)
            {
                format = FormatString;
                index = (short)BuiltinFormats.GetBuiltinFormat(FormatString);
            }
            else if (BaseStyle != null)
            {
                index = BaseStyle.DataFormat;
                format = BaseStyle.GetDataFormatString();
            }
            else
            {
                index = 0;
                format = "General";
            }
        }
    }

    /// <summary>A font; by default Arial 10, not bold.</summary>
    public class WritableFont : Font
    {
        public static readonly BoldStyle NO_BOLD = new BoldStyle(400);
        public static readonly BoldStyle BOLD = new BoldStyle(700);

        internal string Name = "Arial";
        internal double PointSize = 10;
        internal int Weight = 400;
        internal bool Italic;
        internal bool Strikeout;
        internal FontUnderlineType Underline = FontUnderlineType.None;
        internal short Color = 0x7FFF;

        internal WritableFont()
        {
        }

        internal WritableFont(IFont font)
        {
            Name = font.FontName;
            PointSize = font.FontHeightInPoints;
            Weight = font.IsBold ? 700 : 400;
            Italic = font.IsItalic;
            Strikeout = font.IsStrikeout;
            Underline = font.Underline;
            Color = font.Color;
        }

        public WritableFont(Font font)
        {
            if (font is WritableFont other)
            {
                Name = other.Name;
                PointSize = other.PointSize;
                Weight = other.Weight;
                Italic = other.Italic;
                Strikeout = other.Strikeout;
                Underline = other.Underline;
                Color = other.Color;
            }
            else if (font != null)
            {
                // When the font is not a WritableFont, its underline, strikeout and colour are not
                // copied and stay at this class's defaults, whereas the library's copy constructor
                // copies them too.
                Name = font.getName();
                PointSize = font.getPointSize();
                Weight = font.getBoldWeight();
                Italic = font.isItalic();
            }
        }

        public void setBoldStyle(int weight)
        {
            Weight = weight;
        }

        public string getName() => Name;

        public double getPointSize() => PointSize;

        public int getBoldWeight() => Weight;

        public bool isItalic() => Italic;

        internal string Key()
        {
            return string.Join("|", Name, PointSize.ToString(CultureInfo.InvariantCulture), Weight, Italic, Strikeout, Underline, Color);
        }
    }

    /// <summary>Stock number formats.</summary>
    public static class NumberFormats
    {
        public static readonly DisplayFormat INTEGER = new FormatString("0");
        public static readonly DisplayFormat THOUSANDS_FLOAT = new FormatString("#,##0.00");
    }

    /// <summary>Stock date formats; DEFAULT is the built-in short date, shown in the reader's own date style.</summary>
    public static class DateFormats
    {
        public static readonly DisplayFormat DEFAULT = new FormatString("m/d/yy");
    }
}
