/*
 * Draws a column header either at its place in a drop spot or following the mouse while it is
 * dragged. Both drawers take their sizes from a ColumnHeaderDrawInfo and do nothing while it is
 * null. The drop spot drawer needs UpdateBounds called after its position properties change,
 * because Draw reuses the stored bounds. The dragging drawer recomputes its bounds on every Draw.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    using System.Drawing;
    using DevExpress.Utils.Drawing;

    abstract class ColumnHeaderDrawer
    {
        public abstract void Draw(GraphicsCache graphicCache);
        
        public Point TopLeftPositionOffset { get; set; }
        public Point TopLeftPositionInsideBounds { get; set; }
        public Rectangle BorderBounds { get; protected set; }
        public RectangleF CaptionBounds { get; protected set; }
        public ColumnHeaderDrawInfo ColumnHeaderDrawInfo { get; set; }
        public ColumnHeaderState ColumnHeaderState { get; set; }

        /// <summary>
        /// Places the header at TopLeftPositionOffset combined by Add with
        /// TopLeftPositionInsideBounds; with no draw info the previous bounds stay unchanged.
        /// </summary>
        public void UpdateBounds()
        {
            if (this.ColumnHeaderDrawInfo == null)
            {
                return;
            }
            
            this.ColumnHeaderDrawInfo.CalculateBounds(TopLeftPositionOffset.Add(TopLeftPositionInsideBounds), out var borderBounds, out var captionBounds);
            this.BorderBounds = borderBounds;
            this.CaptionBounds = captionBounds;
        }
    }
    
    class DropSpotColumnHeaderDrawer : ColumnHeaderDrawer
    {
        public override void Draw(GraphicsCache graphicCache)
        {
            if (this.ColumnHeaderDrawInfo == null)
            {
                return;
            }
            
            // The outline shows on hover and during a drag, while the caption is hidden during a
            // drag, leaving an empty frame where the header was taken from.
            if (this.ColumnHeaderState == ColumnHeaderState.Hovered || this.ColumnHeaderState == ColumnHeaderState.Dragging)
            {
                graphicCache.DrawRectangle(this.ColumnHeaderDrawInfo.BorderPen, this.BorderBounds);
            }
            
            if(this.ColumnHeaderState != ColumnHeaderState.Dragging)
            {
                graphicCache.DrawString(this.ColumnHeaderDrawInfo.Caption,
                    this.ColumnHeaderDrawInfo.ColumnHeaderDrawOptions.Font, this.ColumnHeaderDrawInfo.ColumnHeaderDrawOptions.ForeColor, this.CaptionBounds,
                    StringFormat.GenericDefault);
            }
        }
    }
    
    class DraggingColumnHeaderDrawer : ColumnHeaderDrawer
    {
        public Point MouseLocation { get; set; }
        public Point MousePositionOffset { get; set; }
        
        public override void Draw(GraphicsCache graphicCache)
        {
            if (this.ColumnHeaderDrawInfo == null || this.ColumnHeaderState == ColumnHeaderState.None || this.ColumnHeaderState != ColumnHeaderState.Dragging)
            {
                return;
            }
            
            // Subtracting the offset at which the header was grabbed keeps that grab point under
            // the cursor as the mouse moves.
            this.ColumnHeaderDrawInfo.CalculateBounds(this.MouseLocation.Subtract(this.MousePositionOffset), out var borderBounds, out var captionBounds);
            BorderBounds = borderBounds;
            CaptionBounds = captionBounds;
            
            // Draws a filled background and the caption but no outline, unlike the drop spot
            // drawer.
            graphicCache.FillRectangle(this.ColumnHeaderDrawInfo.BackgroundBrush, borderBounds);
            graphicCache.DrawString(this.ColumnHeaderDrawInfo.Caption,
                this.ColumnHeaderDrawInfo.ColumnHeaderDrawOptions.Font, this.ColumnHeaderDrawInfo.ColumnHeaderDrawOptions.ForeColor, captionBounds,
                StringFormat.GenericDefault);
        }
    }
}
