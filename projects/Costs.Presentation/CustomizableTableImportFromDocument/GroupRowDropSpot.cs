/*
 * A horizontal drop spot that wraps its headers into several rows within a given width and
 * outlines each header in light blue. GetFitHeight measures the wrapped height for a width, and
 * FitToSize applies the wrapped layout to a rectangle.
 */
using System.Drawing;
using System;
using DevExpress.Utils.Drawing;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Отвечает за отображение группировочных колонок
    /// </summary>
    internal sealed class GroupRowDropSpot : DropSpot
    {
        private Pen _bluePen = new Pen(Color.LightBlue, 2);
        /// <summary>
        /// Rectangle of the last fit; while FitToSizeNeeded is false, an equal rectangle skips the
        /// relayout.
        /// </summary>
        private Rectangle _lastFitRectangle = Rectangle.Empty;

        public GroupRowDropSpot(
            DraggingColumnHeaderBuffer draggingColumnHeaderBuffer, int padding)
            : base(draggingColumnHeaderBuffer, ColumnHeaderAlignment.Horizontal, padding)
        {
        }

        public int GetFitHeight(int width)
        {
            return CalculateHorizontalLayoutHeight(width);
        }

        public override void FitToSize(Rectangle rectangle)
        {
            if ((!FitToSizeNeeded) && (_lastFitRectangle == rectangle))
            {
                return;
            }

            // SetPotision runs the base single-row layout and sets FitToSizeNeeded. The wrapped
            // positions, the given size and the shadows are therefore applied after it, and the
            // flag is cleared last.
            SetPotision(rectangle.X, rectangle.Y);
            HorizontalAlignInsideWidth(rectangle.Width);
            SetSize(rectangle.Width, rectangle.Height);
            UpdateShadowBoundsSizeAndPositions();

            _lastFitRectangle = rectangle;
            FitToSizeNeeded = false;
        }

        public override void Draw(GraphicsCache graphicCache)
        {
            foreach (var t in ColumnHeaderDrawersList)
            {
                // Outlines are drawn first, so the headers painted by base.Draw sit on top.
                graphicCache.DrawRectangle(_bluePen, t.BorderBounds);
            }

            base.Draw(graphicCache);
        }


        /// <summary>
        /// Mirrors HorizontalAlignInsideWidth without moving anything. For example, with width 120,
        /// Padding 4 and headers 50x20 and 70x24, the second wraps because 58+70+4 &gt; 120, so y
        /// becomes 28 and the result is 28+24+4 = 56.
        /// </summary>
        private int CalculateHorizontalLayoutHeight(int width)
        {
            // A width below 2*Padding+1 is raised to it. A header that starts a row never wraps,
            // even if it is wider than the width.
            width = Math.Max(width, Padding * 2 + 1);

            var x = Padding;
            var y = Padding;
            var rowHeight = 0;

            foreach (var columnHeaderDrawer in ColumnHeaderDrawersList)
            {
                var size = columnHeaderDrawer.ColumnHeaderDrawInfo.BorderSize;
                // 1. Проверяем нужно ли переносить столбец
                if ((x > Padding) && (x + size.Width + Padding > width))
                {
                    // 1.*. Пересчитываем высоту строки
                    y += rowHeight + Padding;

                    // 1.1. Переноим на следующую строку
                    x = Padding;
                    rowHeight = 0;
                }

                x += size.Width + Padding;
                rowHeight = Math.Max(rowHeight, size.Height);
            }

            // With no headers, this yields 2*Padding.
            return Math.Max(y + rowHeight + Padding, Padding * 2); // minimum height
        }

        /// <summary>
        /// Same wrapping as CalculateHorizontalLayoutHeight, but each drawer is placed relative to
        /// the top-left of _bounds.
        /// </summary>
        private void HorizontalAlignInsideWidth(int width)
        {
            width = Math.Max(width, Padding * 2 + 1);

            var x = Padding;
            var y = Padding;
            var rowHeight = 0;

            foreach (var columnHeaderDrawer in ColumnHeaderDrawersList)
            {
                var size = columnHeaderDrawer.ColumnHeaderDrawInfo.BorderSize;
                // 1. Проверяем нужно ли переносить столбец
                if ((x > Padding) && (x + size.Width + Padding > width))
                {
                    // 1.*. Пересчитываем высоту строки
                    y += rowHeight + Padding;

                    // 1.1. Переноим на следующую строку
                    x = Padding;
                    rowHeight = 0;
                }

                columnHeaderDrawer.TopLeftPositionInsideBounds = new Point(x, y);
                columnHeaderDrawer.TopLeftPositionOffset = new Point(_bounds.X, _bounds.Y);
                columnHeaderDrawer.UpdateBounds();

                x += size.Width + Padding;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
        }
    }
}
