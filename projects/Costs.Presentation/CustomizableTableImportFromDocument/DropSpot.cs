/*
 * Lays out column-header drawers in a row or a column, builds drop zones between them and lets the
 * shared DraggingColumnHeaderBuffer move drawers within and between spots. Each change to the list
 * or position runs CalculateSizeAndPositions, which sizes the spot from the headers and padding,
 * places every drawer, rebuilds the shadow bounds and flags FitToSizeNeeded. Mouse handlers track
 * the hovered header and start a capture on mouse down. During a drag the buffer calls
 * InsertColumnHeaderDrawer, RemoveColumnHeaderDrawer, DropColumnHeaderDrawer and
 * ReturnColumnHeaderDrawer, which raise ItemHovered, ItemRemoved and ItemDropped.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Rectangle wrapper with implicit conversions both ways, so plain rectangles such as _bounds
    /// or a copied BorderBounds can go straight into the shadow list.
    /// </summary>
    internal class ShadowBounds
    {
        public Rectangle Bounds { get; set; }

        public static implicit operator ShadowBounds(Rectangle rectangle)
        {
            return new ShadowBounds { Bounds = rectangle };
        }

        public static implicit operator Rectangle(ShadowBounds shadowBounds)
        {
            return shadowBounds.Bounds;
        }
    }

    /// <summary>
    /// Abstract base: derived spots choose the alignment and may override FitToSize and Draw.
    /// </summary>
    internal abstract class DropSpot
    {
        public event EventHandler ItemHovered;
        public event EventHandler<IColumnHeader> ItemDropped;
        public event EventHandler ItemRemoved;

        private readonly DraggingColumnHeaderBuffer _draggingColumnHeaderBuffer;
        /// <summary>
        /// Display order of the headers; index k here lines up with shadow index k, the gap just
        /// before header k.
        /// </summary>
        private readonly List<ColumnHeaderDrawer> _columnHeaderDrawerList = new List<ColumnHeaderDrawer>();
        /// <summary>
        /// Drop zones. For n headers there are n+1 entries: index k is the gap before header k and
        /// index n is the gap after the last one. An empty spot has one entry covering its whole
        /// bounds.
        /// </summary>
        private readonly List<ShadowBounds> _shadowBoundsList = new List<ShadowBounds>();

        protected int Padding { get; private set; }
        protected ColumnHeaderAlignment ColumnHeaderAlignment { get; private set; }
        /// <summary>
        /// Recomputed from the headers by every layout pass, and also set directly by derived spots
        /// through SetSize.
        /// </summary>
        public System.Drawing.Size Size { get; private set; } = new System.Drawing.Size(0, 0);

        public IReadOnlyList<ColumnHeaderDrawer> ColumnHeaderDrawersList => _columnHeaderDrawerList;

        private Point _position = Point.Empty;
        /// <summary>
        /// The spot's rectangle in the same coordinates as the drawers, rebuilt from _position and
        /// Size by SetPotision and SetSize.
        /// </summary>
        public Rectangle _bounds = Rectangle.Empty;

        /// <summary>
        /// Set by every recalculation, so that an overriding FitToSize knows its own layout is
        /// stale.
        /// </summary>
        protected bool FitToSizeNeeded { get; set; } = true;

        /// <summary>
        /// The header under the mouse while no drag is active, shown in the Hovered state.
        /// </summary>
        private ColumnHeaderDrawer _hoveredColumnHeaderDrawer;
        /// <summary>
        /// The header this spot handed to the buffer on mouse down, kept until this spot's MouseUp.
        /// </summary>
        private ColumnHeaderDrawer _draggingColumnHeaderDrawer;

        protected DropSpot(
            DraggingColumnHeaderBuffer draggingColumnHeaderBuffer,
            ColumnHeaderAlignment columnHeaderAlignment, int padding)
        {
            _draggingColumnHeaderBuffer = draggingColumnHeaderBuffer;
            // Registration lets the buffer find this spot by mouse position during a drag.
            _draggingColumnHeaderBuffer.RegisterDropSpot(this);

            ColumnHeaderAlignment = columnHeaderAlignment;
            Padding = padding;
        }

        public void SetColumnHeaderDrawInfos(IEnumerable<ColumnHeaderDrawInfo> columnHeaderDrawInfos)
        {
            // Null or empty input leaves the current headers unchanged instead of clearing them.
            if (columnHeaderDrawInfos != null && columnHeaderDrawInfos.Count() > 0)
            {
                // The list is rebuilt from scratch; CreateColumnHeaderDrawer also skips column
                // headers repeated within the new sequence.
                _columnHeaderDrawerList.Clear();
                foreach (var drawInfo in columnHeaderDrawInfos)
                {
                    CreateColumnHeaderDrawer(drawInfo);
                }
                CalculateSizeAndPositions();
            }
        }

        public void AddColumnHeaderDrawInfo(ColumnHeaderDrawInfo columnHeaderDrawInfo)
        {
            CreateColumnHeaderDrawer(columnHeaderDrawInfo);
            CalculateSizeAndPositions();
        }

        /// <summary>
        /// Matches drawers by column header and removes every match. Unlike
        /// RemoveColumnHeaderDrawer, it raises no ItemRemoved.
        /// </summary>
        public void RemoveColumnHeaderDrawInfo(ColumnHeaderDrawInfo columnHeaderDrawInfo)
        {
            RemoveColumnHeaderDrawer(columnHeaderDrawInfo);
            CalculateSizeAndPositions();
        }

        public void RemoveColumnHeaderDrawer(ColumnHeaderDrawer columnHeaderDrawer)
        {
            // Only a real removal relays out and raises ItemRemoved, so the buffer can call this
            // on spots that never held the drawer.
            if (_columnHeaderDrawerList.Remove(columnHeaderDrawer))
            {
                CalculateSizeAndPositions();
                ItemRemoved?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called by the buffer on each mouse move. A drawer from elsewhere is inserted at the gap
        /// under the mouse; one already here is moved to that gap.
        /// </summary>
        public void InsertColumnHeaderDrawer(ColumnHeaderDrawer columnHeaderDrawer, Point mouseLocation)
        {
            // find index of shadow bounds by mouse location
            // if no shadow bounds are gound, then do nothing
            var shadowBoundsIndex = GetShadowBoundsIndexAt(mouseLocation);
            if (shadowBoundsIndex == -1)
            {
                return;
            }

            // if source is not contains target, insert it
            if (!_columnHeaderDrawerList.Contains(columnHeaderDrawer))
            {
                // Shadow index k means before header k; for example, gap 0 puts the drawer first.
                _columnHeaderDrawerList.Insert(shadowBoundsIndex, columnHeaderDrawer);
            }
            else
            {
                // else find indexes of shadow bounds intersects with column info
                var intersectsIndexList = GetShadowBoundsIndexesIntersectsWith(columnHeaderDrawer.BorderBounds);

                // than find indexes intersects with mouse location
                GetShadowBoundsIndexesIntersectsWithInSpace(mouseLocation, out var xIndex, out var yIndex);

                // for horizontal it is a xIndex for vertical it is a yIndex
                var checkIndex = -1;
                // The gaps that intersect the dragged header's own border are the ones on either
                // side of it, so the mouse over them leaves the order as it is. Only the index
                // along the layout axis decides the new position.
                if (ColumnHeaderAlignment == ColumnHeaderAlignment.Horizontal)
                {
                    // if mouse is over horizontal and column info borders intersects,
                    // do nothing
                    if (intersectsIndexList.Contains(xIndex))
                    {
                        return;
                    }
                    checkIndex = xIndex;
                }
                else
                {
                    // same for vertical
                    if (intersectsIndexList.Contains(yIndex))
                    {
                        return;
                    }
                    checkIndex = yIndex;
                }

                if (checkIndex == -1)
                {
                    return;
                }

                // else remove and insert
                var itemIndex = _columnHeaderDrawerList.IndexOf(columnHeaderDrawer);
                // Worked case: list A,B,C,D with A dragged to gap 2. Inserting first gives
                // A,B,A,C,D, then removing index 0 gives B,A,C,D, so A lands between B and C.
                // Moving backward removes first, since a later removal does not shift checkIndex.
                if (itemIndex < checkIndex)
                {
                    _columnHeaderDrawerList.Insert(checkIndex, columnHeaderDrawer);
                    _columnHeaderDrawerList.RemoveAt(itemIndex);
                }
                if (itemIndex > checkIndex)
                {
                    _columnHeaderDrawerList.RemoveAt(itemIndex);
                    _columnHeaderDrawerList.Insert(checkIndex, columnHeaderDrawer);
                }
            }

            CalculateSizeAndPositions();
            // The early returns above skip both the relayout and this event.
            ItemHovered?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Last step of a drop. The drawer is already in the list from hovering, so this only
        /// resets its state, relays out and reports the column header through ItemDropped.
        /// </summary>
        public void DropColumnHeaderDrawer(ColumnHeaderDrawer columnHeaderDrawer)
        {
            columnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dropped;
            CalculateSizeAndPositions();
            ItemDropped?.Invoke(this, columnHeaderDrawer.ColumnHeaderDrawInfo.ColumnHeader);
        }

        /// <summary>
        /// Puts the drawer back at index whether or not this spot still holds it. An index below
        /// zero or past the end appends instead; for example, with three drawers left and index 5,
        /// the drawer becomes the fourth.
        /// </summary>
        public void ReturnColumnHeaderDrawer(ColumnHeaderDrawer columnHeaderDrawer, int index)
        {
            if (_columnHeaderDrawerList.Contains(columnHeaderDrawer))
            {
                columnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dropped;
                // Removed first so that index refers to the list without the drawer, matching the
                // position recorded at capture.
                _columnHeaderDrawerList.Remove(columnHeaderDrawer);

                if (index < 0 || index > _columnHeaderDrawerList.Count)
                {
                    _columnHeaderDrawerList.Add(columnHeaderDrawer);
                }
                else
                {
                    _columnHeaderDrawerList.Insert(index, columnHeaderDrawer);
                }

                CalculateSizeAndPositions();

            }
            else
            {
                columnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dropped;

                if (index < 0 || index > _columnHeaderDrawerList.Count)
                {
                    _columnHeaderDrawerList.Add(columnHeaderDrawer);
                }
                else
                {
                    _columnHeaderDrawerList.Insert(index, columnHeaderDrawer);
                }

                CalculateSizeAndPositions();
            }
        }

        public virtual void Draw(GraphicsCache graphicCache)
        {
            foreach (var columnHeaderDrawer in _columnHeaderDrawerList)
            {
                columnHeaderDrawer.Draw(graphicCache);
            }
        }

        /// <summary>
        /// A drag starts only if an earlier MouseMove marked a header as hovered and that header is
        /// still in this list; IndexOf of null gives -1.
        /// </summary>
        public void MouseDown(Point mouseLocation)
        {
            var draggngColumnHeaderDrawerIndex = _columnHeaderDrawerList.IndexOf(_hoveredColumnHeaderDrawer);
            if (_hoveredColumnHeaderDrawer != null && draggngColumnHeaderDrawerIndex != -1)
            {
                _draggingColumnHeaderDrawer = _hoveredColumnHeaderDrawer;
                _hoveredColumnHeaderDrawer = null;

                _draggingColumnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dragging;
                // The mouse point relative to the header's top-left corner, which sits at
                // TopLeftPositionInsideBounds plus TopLeftPositionOffset. For example, mouse
                // (120,40), inside (58,4) and offset (10,10) give (52,26).
                var  mousePositionOffset = mouseLocation
                    .Subtract(_draggingColumnHeaderDrawer.TopLeftPositionInsideBounds)
                    .Subtract(_draggingColumnHeaderDrawer.TopLeftPositionOffset);
                _draggingColumnHeaderBuffer.CaptureColumnHeaderDrawInfo(
                    this, _draggingColumnHeaderDrawer, draggngColumnHeaderDrawerIndex, mousePositionOffset);
            }
        }

        public void MouseUp(Point mouseLocation)
        {
            if (_draggingColumnHeaderDrawer != null)
            {
                // The grabbed header becomes the hovered one again, and SetHoveredColumnHeader
                // clears it if the mouse has left its border. If the buffer still reports a drag,
                // that call returns at once, so this depends on the buffer's MouseUp having run
                // first.
                _hoveredColumnHeaderDrawer = _draggingColumnHeaderDrawer;
                _draggingColumnHeaderDrawer = null;
                _hoveredColumnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dropped;
                SetHoveredColumnHeader(mouseLocation);
            }
        }

        public void MouseMove(Point mouseLocation)
        {
            SetHoveredColumnHeader(mouseLocation);
        }

        /// <summary>
        /// The buffer calls this on every move to find the spot under the mouse.
        /// </summary>
        public bool IsMouseOverShadowBounds(Point mouseLocation)
        {
            return _shadowBoundsList.Any(c => c.Bounds.Contains(mouseLocation));
        }

        /// <summary>
        /// The bounds use the current Size here; the relayout that follows replaces both Size and
        /// bounds through SetSize.
        /// </summary>
        public void SetPotision(int x, int y)
        {
            var position = new Point(x, y);
            _position = position;
            _bounds = new Rectangle(_position.X, _position.Y, Size.Width, Size.Height);
            CalculateSizeAndPositions();
        }

        /// <summary>
        /// No relayout happens here; callers recompute positions or shadows themselves.
        /// </summary>
        public void SetSize(int width, int height)
        {
            Size = new System.Drawing.Size(width, height);
            _bounds = new Rectangle(_position.X, _position.Y, Size.Width, Size.Height);
        }

        /// <summary>
        /// Does nothing in the base class; derived spots that fit an outer rectangle override it.
        /// </summary>
        public virtual void FitToSize(Rectangle rectangle)
        {
        }

        // check mouse location and hover columInfo on border
        private void SetHoveredColumnHeader(Point mouseLocation)
        {
            // Hover is frozen during any drag, so the Dragging state set on headers is not
            // overwritten.
            if (_draggingColumnHeaderBuffer.IsDragging)
            {
                return;
            }

            if (_hoveredColumnHeaderDrawer != null)
            {
                // The current hover is kept while the mouse stays inside its border, with no
                // rescan of the list.
                if (!_hoveredColumnHeaderDrawer.BorderBounds.Contains(mouseLocation))
                {
                    _hoveredColumnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dropped;
                    _hoveredColumnHeaderDrawer = null;
                }
            }

            if (_hoveredColumnHeaderDrawer == null)
            {
                // The first header whose border contains the mouse, or null.
                _hoveredColumnHeaderDrawer = GetColumnHeaderDrawerAt(mouseLocation);
                if (_hoveredColumnHeaderDrawer != null)
                {
                    _hoveredColumnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Hovered;
                }
            }
        }

        /// <summary>
        /// One drawer per column header: a draw info whose ColumnHeader already has a drawer is
        /// ignored.
        /// </summary>
        private void CreateColumnHeaderDrawer(ColumnHeaderDrawInfo columnHeaderDrawInfo)
        {
            if (_columnHeaderDrawerList.Any(c => c.ColumnHeaderDrawInfo.ColumnHeader == columnHeaderDrawInfo.ColumnHeader))
            {
                return;
            }

            var columnHeaderDrawer = new DropSpotColumnHeaderDrawer
            {
                ColumnHeaderDrawInfo = columnHeaderDrawInfo,
                ColumnHeaderState = ColumnHeaderState.Dropped
            };
            _columnHeaderDrawerList.Add(columnHeaderDrawer);
        }

        private void RemoveColumnHeaderDrawer(ColumnHeaderDrawInfo columnHeaderDrawInfo)
        {
            _columnHeaderDrawerList
                .RemoveAll(c => c.ColumnHeaderDrawInfo.ColumnHeader == columnHeaderDrawInfo.ColumnHeader);
        }

        /// <summary>
        /// Entries are separate ShadowBounds objects, so IndexOf finds each one's own position.
        /// </summary>
        private List<int> GetShadowBoundsIndexesIntersectsWith(Rectangle rectangle)
        {
            return _shadowBoundsList
                .Where(c => c.Bounds.IntersectsWith(rectangle))
                .Select(c => _shadowBoundsList.IndexOf(c))
                .ToList();
        }

        /// <summary>
        /// The first containing entry wins; Rectangle.Contains excludes the right and bottom edges.
        /// </summary>
        private int GetShadowBoundsIndexAt(Point point)
        {
            for (var i = 0; i < _shadowBoundsList.Count; i++)
            {
                if (_shadowBoundsList[i].Bounds.Contains(point))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Unlike GetShadowBoundsIndexAt, both edges count and each axis is tested on its own, so
        /// xIndex can come from a shadow that does not contain the point's Y.
        /// </summary>
        private void GetShadowBoundsIndexesIntersectsWithInSpace(Point point, out int xIndex, out int yIndex)
        {
            xIndex = -1;
            yIndex = -1;

            // foreach shadow bounds check if width is intersecsts with Point.X
            // or Height intersects with Point.Y
            // if intersected than set index
            for (var i = 0; i < _shadowBoundsList.Count; i++)
            {
                var bounds = _shadowBoundsList[i].Bounds;
                if (xIndex == -1)
                {
                    if (point.X >= bounds.X && point.X <= bounds.X + bounds.Width)
                    {
                        xIndex = i;
                    }
                }

                if (yIndex == -1)
                {
                    if (point.Y >= bounds.Y && point.Y <= bounds.Y + bounds.Height)
                    {
                        yIndex = i;
                    }
                }
            }
        }

        private ColumnHeaderDrawer GetColumnHeaderDrawerAt(Point point)
        {
            return _columnHeaderDrawerList.FirstOrDefault(c => c.BorderBounds.Contains(point));
        }

        private void CalculateSizeAndPositions()
        {
            // An empty spot keeps its size and gets one shadow covering its bounds, so it can
            // still accept a drop.
            if (_columnHeaderDrawerList.Count == 0)
            {
                UpdateShadowBoundsSizeAndPositions();
                return;
            }

            if (ColumnHeaderAlignment == ColumnHeaderAlignment.Horizontal)
            {
                // With Padding 4 and headers 50x20 and 70x24, width is (50+4)+(70+4)+4 = 132 and
                // height is 24+8 = 32.
                var width = _columnHeaderDrawerList.Sum
                    (c => (c.ColumnHeaderDrawInfo.BorderSize.Width + Padding)) + Padding;
                var height = _columnHeaderDrawerList.Max
                    (c => c.ColumnHeaderDrawInfo.BorderSize.Height) + Padding * 2;
                // Drawers are placed before UpdateShadowBoundsSizeAndPositions, which reads their
                // BorderBounds.
                HorizontalAlignInsideHeight(height);
                SetSize(width, height);
            }
            else
            {
                // With Padding 4 and headers 50x20 and 70x24, width is 70+8 = 78 and height is
                // (20+4)+(24+4)+4 = 56. Headers go at y 4 and 28, left-aligned at x 4.
                var width = _columnHeaderDrawerList.Max(c => c.ColumnHeaderDrawInfo.BorderSize.Width) + Padding * 2;
                var height = _columnHeaderDrawerList.Sum
                    (c => (c.ColumnHeaderDrawInfo.BorderSize.Height + Padding)) + Padding;

                var x = Padding;
                var y = Padding;

                foreach (var columnHeaderDrawInfo in _columnHeaderDrawerList)
                {
                    columnHeaderDrawInfo.TopLeftPositionInsideBounds = new Point(x, y);
                    // Each drawer's offset is the spot's position, so its bounds end up in the
                    // coordinates of that position.
                    columnHeaderDrawInfo.TopLeftPositionOffset = _position;
                    columnHeaderDrawInfo.UpdateBounds();
                    y += columnHeaderDrawInfo.ColumnHeaderDrawInfo.BorderSize.Height + Padding;
                }

                SetSize(width, height);
            }

            UpdateShadowBoundsSizeAndPositions();
            // Raised after every layout pass, including those called from inside a derived
            // FitToSize, which therefore clears it last.
            FitToSizeNeeded = true;
        }

        /// <summary>
        /// Works from a copy of the list and from each drawer's current BorderBounds, so drawer
        /// positions must already be up to date.
        /// </summary>
        protected void UpdateShadowBoundsSizeAndPositions()
        {
            _shadowBoundsList.Clear();
            var items = _columnHeaderDrawerList.ToList();
            if (items.Count == 0)
            {
                _shadowBoundsList.Add(_bounds);
                return;
            }

            var maxWidth = items.Max(c => c.BorderBounds.Width);
            var maxHeight = items.Max(c => c.BorderBounds.Height);
            var firstBounds = items[0].BorderBounds;
            var lastBounds = items[items.Count - 1].BorderBounds;

            // Worked case: headers at X 4 width 50 and X 58 width 70. The first shadow starts at
            // -21 (width 50), the middle one spans 29 to 93 (25+35+4 = 64 wide) and the last
            // starts at 93 (width 70), so each gap runs from one header's centre to the next.
            if (ColumnHeaderAlignment == ColumnHeaderAlignment.Horizontal)
            {
                // first: X - width / 2, Height = maxHeight
                firstBounds.X = firstBounds.X - (firstBounds.Width / 2);
                firstBounds.Height = maxHeight;
                _shadowBoundsList.Add(firstBounds);

                for (var i = 0; i < items.Count - 1; i++)
                {
                    var current = items[i];
                    var next = items[i + 1];

                    var x = current.BorderBounds.X + (current.BorderBounds.Width / 2);
                    // The pair's lower top edge is used, and every shadow gets the full maxHeight.
                    var y = Math.Max(current.BorderBounds.Y, next.BorderBounds.Y);
                    var width = (current.BorderBounds.Width / 2) + (next.BorderBounds.Width / 2) + Padding;
                    var height = maxHeight;

                    var bounds = new Rectangle(x, y, width, height);
                    _shadowBoundsList.Add(bounds);
                }

                // last: X + width / 2, Height = maxHeight
                lastBounds.X = lastBounds.X + lastBounds.Width / 2;
                lastBounds.Height = maxHeight;
                _shadowBoundsList.Add(lastBounds);
            }
            else
            {
                // first: Y - height / 2, Width = maxWidth
                firstBounds.Y = firstBounds.Y - (firstBounds.Height / 2);
                firstBounds.Width = maxWidth;
                _shadowBoundsList.Add(firstBounds);

                for (var i = 0; i < items.Count - 1; i++)
                {
                    var current = items[i];
                    var next = items[i + 1];

                    var x = Math.Max(current.BorderBounds.X, next.BorderBounds.X);
                    var y = current.BorderBounds.Y + (current.BorderBounds.Height / 2);
                    var width = maxWidth;
                    // Worked case: headers at Y 4 height 20 and Y 28 height 24 with Padding 4 give
                    // y 14 and height 10+12+4+1 = 27.
                    var height = (current.BorderBounds.Height / 2) + (next.BorderBounds.Height / 2) + Padding + 1;

                    var bounds = new Rectangle(x, y, width, height);
                    _shadowBoundsList.Add(bounds);
                }

                // last: Y + height / 2, Width = maxWidth
                lastBounds.Y = lastBounds.Y + lastBounds.Height / 2;
                lastBounds.Width = maxWidth;
                _shadowBoundsList.Add(lastBounds);
            }
        }

        /// <summary>
        /// Single-row layout: headers advance left to right by width plus Padding and are centred
        /// vertically. For example, height 32 and a 20-high header give y 6; integer division
        /// rounds odd differences down.
        /// </summary>
        protected void HorizontalAlignInsideHeight(int height)
        {
            var x = Padding;

            // 2. горизонтальное выравнивание ColumnInfo относительно области DropSpot-а
            foreach (var columnHeaderDrawInfo in _columnHeaderDrawerList)
            {
                var y = (height - columnHeaderDrawInfo.ColumnHeaderDrawInfo.BorderSize.Height) / 2;
                columnHeaderDrawInfo.TopLeftPositionInsideBounds = new Point(x, y);
                columnHeaderDrawInfo.TopLeftPositionOffset = _position;
                columnHeaderDrawInfo.UpdateBounds();
                x += columnHeaderDrawInfo.ColumnHeaderDrawInfo.BorderSize.Width + Padding;
            }
        }
    }
}
