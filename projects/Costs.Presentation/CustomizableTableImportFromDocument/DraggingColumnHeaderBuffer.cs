/*
 * Holds the state of a single column-header drag, shared by every DropSpot; each DropSpot
 * registers itself when it is constructed. A spot's MouseDown calls CaptureColumnHeaderDrawInfo
 * with the header, its source spot and its index. Each MouseMove then moves the floating copy and
 * places the real drawer into whichever registered spot has shadow bounds under the mouse, taking
 * it out of the others. MouseUp commits the drop and CancelDrag puts the header back at its
 * original index; both end in ResetState.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal sealed class DraggingColumnHeaderBuffer
    {
        /// <summary>
        /// Paints the floating header that follows the mouse; during a drag it shares the captured
        /// drawer's draw info.
        /// </summary>
        private DraggingColumnHeaderDrawer _draggingColumnHeaderDrawer = new DraggingColumnHeaderDrawer();
        /// <summary>
        /// The spot the header was picked up from, used to return the header to it or remove it
        /// from it on release or cancel.
        /// </summary>
        private DropSpot _lastCapturedDropSpot;

        private readonly List<DropSpot> _dropSpotList = new List<DropSpot>();
        /// <summary>
        /// The spot currently holding the drawer as a preview, or null when the mouse is over no
        /// shadow bounds.
        /// </summary>
        private DropSpot _hoveredDropSpot;

        /// <summary>
        /// The position the header had in its source spot, used to restore it; -1 when no drag is
        /// active.
        /// </summary>
        private int _capturedColumnHeaderIndex;

        public bool IsDragging { get; private set; }

        public ColumnHeaderDrawInfo CapturedColumnHeaderDrawInfo => _draggingColumnHeaderDrawer.ColumnHeaderDrawInfo;
        public ColumnHeaderDrawer CapturedColumnHeaderDrawer { get; private set; }

        public void Draw(GraphicsCache graphicCache)
        {
            _draggingColumnHeaderDrawer.Draw(graphicCache);
        }

        public void RegisterDropSpot(DropSpot dropSpot)
        {
            if (!_dropSpotList.Contains(dropSpot))
            {
                _dropSpotList.Add(dropSpot);
            }
        }

        public void UnregisterDropSpot(DropSpot dropSpot)
        {
            if (_dropSpotList.Contains(dropSpot))
            {
                _dropSpotList.Remove(dropSpot);
            }
        }

        public void MouseUp()
        {
            if (!IsDragging)
            {
                return;
            }

            ReleaseColumnHeaderDrawInfo();
        }

        public void CancelDrag()
        {
            if (!IsDragging)
            {
                return;
            }

            // The preview is taken out of the hovered spot first, then the source puts it back at
            // its old index. ReturnColumnHeaderDrawer copes both when the source still holds the
            // drawer and when hovering another spot removed it.
            if (_hoveredDropSpot != null)
            {
                _hoveredDropSpot.RemoveColumnHeaderDrawer(CapturedColumnHeaderDrawer);
            }
            _lastCapturedDropSpot?.ReturnColumnHeaderDrawer(CapturedColumnHeaderDrawer, _capturedColumnHeaderIndex);

            ResetState();
        }

        public void MouseMove(Point mouseLocation)
        {
            // The location is stored before the IsDragging check, so it is already current when a
            // capture starts.
            _draggingColumnHeaderDrawer.MouseLocation = mouseLocation;

            if (!IsDragging)
            {
                return;
            }

            // If shadow bounds of several spots overlap the mouse, the first registered spot wins.
            var dropSpot = _dropSpotList.FirstOrDefault(c => c.IsMouseOverShadowBounds(mouseLocation));
            if (dropSpot != null)
            {
                if (_hoveredDropSpot != dropSpot)
                {
                    // Entering a new spot removes the preview from every other spot, the source
                    // included, so that only the hovered spot shows the drawer.
                    foreach (var otherDropSpot in _dropSpotList)
                    {
                        if (otherDropSpot != dropSpot)
                        {
                            otherDropSpot.RemoveColumnHeaderDrawer(CapturedColumnHeaderDrawer);
                        }
                    }

                    _hoveredDropSpot = dropSpot;
                }
                // Called on every move, not only on entry, so the preview's place inside the spot
                // keeps following the mouse.
                _hoveredDropSpot.InsertColumnHeaderDrawer(CapturedColumnHeaderDrawer, mouseLocation);
            }

            // Leaving all spots clears the preview, so a release there sends the header back to
            // its source.
            if (_hoveredDropSpot != null && dropSpot == null)
            {
                _hoveredDropSpot.RemoveColumnHeaderDrawer(CapturedColumnHeaderDrawer);
                _hoveredDropSpot = null;
            }
        }

        public void CaptureColumnHeaderDrawInfo(DropSpot dropSpot, ColumnHeaderDrawer columnHeaderDrawer, int columnHeaderDrawerIndex, Point mousePositionOffset)
        {
            _lastCapturedDropSpot = dropSpot;
            CapturedColumnHeaderDrawer = columnHeaderDrawer;
            _capturedColumnHeaderIndex = columnHeaderDrawerIndex;
            _draggingColumnHeaderDrawer.ColumnHeaderDrawInfo = CapturedColumnHeaderDrawer.ColumnHeaderDrawInfo;
            _draggingColumnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dragging;
            _draggingColumnHeaderDrawer.MousePositionOffset = mousePositionOffset;
            IsDragging = true;
        }

        /// <summary>
        /// A different target first removes the drawer from the source, which does nothing if
        /// hovering already took it out there. The same spot only needs the drop step, because
        /// reordering happened while hovering.
        /// </summary>
        private void ReleaseColumnHeaderDrawInfo()
        {
            // if target is not assigned, then return 
            if (_hoveredDropSpot == null)
            {
                _lastCapturedDropSpot.ReturnColumnHeaderDrawer(CapturedColumnHeaderDrawer, _capturedColumnHeaderIndex);
            }
            // if source of inserted item and source of target are different
            // then remove from source and insert it to target
            else if (_hoveredDropSpot != _lastCapturedDropSpot)
            {
                _lastCapturedDropSpot.RemoveColumnHeaderDrawer(CapturedColumnHeaderDrawer);
                _hoveredDropSpot.DropColumnHeaderDrawer(CapturedColumnHeaderDrawer);
            }
            else
            {
                _hoveredDropSpot.DropColumnHeaderDrawer(CapturedColumnHeaderDrawer);
            }

            ResetState();
        }

        /// <summary>
        /// Clears all capture state. The index becomes -1, which ReturnColumnHeaderDrawer would
        /// treat as append.
        /// </summary>
        private void ResetState()
        {
            IsDragging = false;
            _draggingColumnHeaderDrawer.ColumnHeaderDrawInfo = null;
            _draggingColumnHeaderDrawer.ColumnHeaderState = ColumnHeaderState.Dropped;
            CapturedColumnHeaderDrawer = null;
            _lastCapturedDropSpot = null;
            _hoveredDropSpot = null;
            _capturedColumnHeaderIndex = -1;
        }
    }
}
