/*
 * Measures a column header caption once and turns a top-left point into the rectangles for its
 * border and caption. The constructor takes the text size from a screen graphics context and adds
 * a fixed margin on each side. CalculateBounds then only offsets those cached sizes, so no
 * measuring happens while drawing. Every instance hands out the same static pen and brush.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    class ColumnHeaderDrawInfo
    {
        private readonly int _borderPadding = 1;
        private readonly int _borderWidth = 1;
        private static readonly Color BackgroundColor = Color.LightGreen;
        private static readonly Color BorderColor = Color.DarkGreen;
        
        /// <summary>
        /// Every instance hands these out through BorderPen and BackgroundBrush, so disposing
        /// either one from one header would break drawing for all the others.
        /// </summary>
        private static readonly Pen SharedBorderPen = new Pen(BorderColor, 1);
        private static readonly SolidBrush SharedBackgroundBrush = new SolidBrush(BackgroundColor);
        
        public string Caption => this.ColumnHeader.Caption;
        public ColumnHeaderDrawOptions ColumnHeaderDrawOptions { get; private set; }
        public Size CaptionSize { get; private set; }
        public Size BorderSize { get; private set; }
        public Pen BorderPen { get; private set; }
        public SolidBrush BackgroundBrush { get; private set; }
        public IColumnHeader ColumnHeader { get; private set; }

        public ColumnHeaderDrawInfo(IColumnHeader columnHeader, ColumnHeaderDrawOptions columnHeaderDrawOptions)
        {
            this.ColumnHeader = columnHeader;
            this.ColumnHeaderDrawOptions = columnHeaderDrawOptions;
            
            // CaptionSize is measured only here; changing the Font on the options afterwards does
            // not resize the header.
            using (var graphics = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                var graphicsCache = new GraphicsCache(graphics);
                this.CaptionSize = graphicsCache.CalcTextSize(this.Caption, this.ColumnHeaderDrawOptions.Font).ToSize();
            }
            
            // Each side grows by padding plus border width, which is 2 here: a 40x13 caption gives
            // a 44x17 border.
            this.BorderSize = new Size(
                this.CaptionSize.Width + GetBorderHalfOversize() * 2,
                this.CaptionSize.Height + GetBorderHalfOversize() * 2);
            
            UpdateBorderDrawings();
        }
        public void CalculateBounds(Point point, out Rectangle borderBounds, out RectangleF captionBounds)
        {
            borderBounds = new Rectangle(
                point.X,
                point.Y, 
                this.BorderSize.Width,
                this.BorderSize.Height);
            
            // The caption is inset by the same 2 pixels, so at point (10,20) the border is
            // (10,20,44,17) and the caption is (12,22,40,13).
            captionBounds = new RectangleF(
                point.X + GetBorderHalfOversize(),
                point.Y + GetBorderHalfOversize(), 
                this.CaptionSize.Width,
                this.CaptionSize.Height);
        }
        
        private void UpdateBorderDrawings()
        {
            this.BorderPen = SharedBorderPen;
            this.BackgroundBrush = SharedBackgroundBrush;
        }
        
        private int GetBorderHalfOversize() => _borderPadding + _borderWidth;
    }
    
    class ColumnHeaderDrawOptions
    {
        public Font Font { get; set; } =  new Font("Tahoma", 8.25F, FontStyle.Regular);
        public Color ForeColor { get; set; } =  Color.Black;
    }
}
