/*
 * Hosts a DevExpress grid in which users drag column-header items from rows drawn in the group
 * panel onto the headers of data columns. SetDataSource builds a row-number column and one unbound
 * data column per cell index, each data column tagged with a ColumnDropSpot, then rebuilds one
 * GroupRowDropSpot per header group passed to SetDraggableHeaders. Mouse events from the view are
 * routed by hit info to the drop spots and to a shared DraggingColumnHeaderBuffer. Drop events
 * resize columns and panels and record each placed header's ColumnIndex and IndexInsideColumn,
 * which RestoreHeadersToColumns later replays. SetDraggableHeaders must be called before
 * SetDataSource, because column generation enumerates the stored groups. An application-wide
 * message filter cancels a drag when the left button is released outside the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public class DragAndDropColumnsGridControl : XtraUserControl
    {
        /// <summary>
        /// Registered for the whole application in the constructor and removed again when the
        /// control is disposed.
        /// </summary>
        private readonly IMessageFilter _mouseUpOutsideMessageFilter;
        /// <summary>
        /// Header row height read from the view info after the custom view is installed; each new
        /// ColumnDropSpot starts at this height.
        /// </summary>
        private readonly int _defaultHeadersHeight;
        /// <summary>
        /// Each inner sequence becomes one GroupRowDropSpot row in the group panel; the sequence is
        /// enumerated again on every GenerateColumns.
        /// </summary>
        private IEnumerable<IEnumerable<IColumnHeader>> _columnHeadersGroups;
        private IContainer components;
        private GridControl gridControl;
        private GridView mainGridView;
        private ColumnHeaderDrawOptions _columnHeaderDrawOptions = new ColumnHeaderDrawOptions();
        /// <summary>
        /// Shared by every drop spot; holds the header being dragged, and GridControlPaintEx draws
        /// it over the grid.
        /// </summary>
        private DraggingColumnHeaderBuffer _draggingColumnHeaderBuffer = new DraggingColumnHeaderBuffer();
        /// <summary>
        /// Width of new columns and the lower bound used for column widths and for the group panel
        /// fit width.
        /// </summary>
        private readonly int _defaultHeadersWidth = 200;
        private readonly int _padding = 5;
        /// <summary>
        /// List order is the top-to-bottom order in which GridViewCustomDrawGroupPanel stacks the
        /// rows.
        /// </summary>
        private List<GroupRowDropSpot> _groupRowDropSpotList = new List<GroupRowDropSpot>();

        public DragAndDropColumnsGridControl()
        {
            InitializeComponent();

            _mouseUpOutsideMessageFilter = new MouseUpOutsideMessageFilter(
                IsMouseUpOutsideControlWhileDragging, CancelDragAndInvalidate);
            Application.AddMessageFilter(_mouseUpOutsideMessageFilter);

            Disposed += (sender, args) => Application.RemoveMessageFilter(_mouseUpOutsideMessageFilter);

            // The plain GridView created by InitializeComponent is swapped for
            // DragAndDropColumnsGridView, whose CustomGroupPanelHeight is what
            // UpdateGroupPanelHeight drives.
            gridControl.ViewCollection.Remove(mainGridView);
            mainGridView = new DragAndDropColumnsGridView(gridControl, _padding);

            mainGridView.CustomUnboundColumnData += GridViewCustomUnboundColumnData;
            mainGridView.SelectionChanged += GridViewSelectionChanged;
            mainGridView.CustomDrawColumnHeader += GridViewCustomDrawColumnHeader;
            mainGridView.CustomDrawGroupPanel += GridViewCustomDrawGroupPanel;

            mainGridView.MouseMove += GridViewMouseMove;
            mainGridView.MouseDown += GridViewMouseDown;
            mainGridView.MouseUp += GridViewMouseUp;
            mainGridView.KeyDown += GridViewKeyDown;

            // Settings made in InitializeComponent belonged to the discarded view, so they are
            // applied again to the replacement.
            RestoreMainGridViewSettings();
            gridControl.MainView = mainGridView;
            gridControl.ViewCollection.Add(mainGridView);
            gridControl.PaintEx += GridControlPaintEx;
            gridControl.SizeChanged += GridControlSizeChanged;

            // Read after the settings are applied, so the height reflects the final header
            // options.
            _defaultHeadersHeight = (mainGridView.GetViewInfo() as GridViewInfo).ColumnRowHeight;

            mainGridView.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
        }

        public void SetDraggableHeaders(IEnumerable<IEnumerable<IColumnHeader>> columnHeadersGroups)
        {
            _columnHeadersGroups = columnHeadersGroups;
        }

        /// <summary>
        /// The data column count is the largest CellsCount over all rows; rows with 3, 5 and 2
        /// cells give data columns "0" to "4" plus the number column, while a null or empty source
        /// gives none. Regenerating columns discards every placed header and group row, so
        /// RestoreHeadersToColumns has to be called afterwards to put headers back.
        /// </summary>
        public void SetDataSource<T>(T source) where T : IEnumerable<IUnboundGridRowObject>
        {
            var numberOfColumnsForGrid =
                source == null ? 0 : source.Select(c => c.CellsCount).DefaultIfEmpty(0).Max();

            GenerateColumns(numberOfColumnsForGrid);
            gridControl.DataSource = source;
            // The number column is always added first by GenerateColumns, so First() never fails
            // here.
            mainGridView.Columns.First().BestFit();

            if (mainGridView.RowCount > 0)
            {
                // Every row is checked except the first.
                mainGridView.SelectAll();
                mainGridView.UnselectRow(0);
            }
        }

        public T GetDataSource<T>() where T : IEnumerable<IUnboundGridRowObject>
        {
            return (T)gridControl.DataSource;
        }

        /// <summary>
        /// Moves each header that still carries a column position from its group row back into that
        /// column.
        /// </summary>
        public void RestoreHeadersToColumns()
        {
            _groupRowDropSpotList.ForEach(c => RestoreHeadersToColumns(c));
        }

        /// <summary>
        /// Marks every header still sitting in a group row as unplaced, so a later restore leaves
        /// it where it is.
        /// </summary>
        public void ResetUnusedHeaders()
        {
            foreach (var groupRowDropSpot in _groupRowDropSpotList)
            {
                foreach (var headerDrawer in groupRowDropSpot.ColumnHeaderDrawersList)
                {
                    headerDrawer.ColumnHeaderDrawInfo.ColumnHeader.ColumnIndex = -1;
                    headerDrawer.ColumnHeaderDrawInfo.ColumnHeader.IndexInsideColumn = -1;
                }
            }
        }

        /// <summary>
        /// Tags of the data columns only; with no data columns, All returns true.
        /// </summary>
        public bool IsNoColumnsAdded()
        {
            var columnHeaderTags = mainGridView.Columns.Skip(1).Select(c => c.Tag as DropSpot);
            return columnHeaderTags.All(c => c.ColumnHeaderDrawersList.Count == 0);
        }

        private void RestoreMainGridViewSettings()
        {
            mainGridView.Appearance.GroupPanel.ForeColor = Color.Black;
            mainGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            mainGridView.Appearance.SelectedRow.BackColor = Color.Transparent;
            mainGridView.Appearance.SelectedRow.Options.UseBackColor = true;

            mainGridView.GridControl = gridControl;
            mainGridView.GroupPanelText = " ";
            mainGridView.Name = "mainGridView";
            mainGridView.OptionsCustomization.AllowColumnMoving = false;
            mainGridView.OptionsCustomization.AllowFilter = false;
            mainGridView.OptionsCustomization.AllowGroup = false;
            mainGridView.OptionsCustomization.AllowSort = false;
            mainGridView.OptionsSelection.MultiSelect = true;
            mainGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            mainGridView.OptionsView.ColumnAutoWidth = false;
            mainGridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.False;
            mainGridView.OptionsView.RowAutoHeight = true;
        }

        /// <summary>
        /// Select is lazy, so the handlers are attached and the draw infos built only when AddRange
        /// enumerates the groups, once per group. All draw infos share one ColumnHeaderDrawOptions
        /// instance.
        /// </summary>
        private void GenerateGroupRowDropSpots()
        {
            var groups = _columnHeadersGroups.Select(columnHeaderGroup =>
            {
                var groupRowDropSpot = new GroupRowDropSpot(_draggingColumnHeaderBuffer, _padding);
                groupRowDropSpot.ItemHovered += GroupRowDropSpotItemHovered;
                groupRowDropSpot.ItemDropped += GroupRowDropSpotItemDropped;
                groupRowDropSpot.ItemRemoved += GroupRowDropSpotItemRemoved;
                groupRowDropSpot.SetColumnHeaderDrawInfos(columnHeaderGroup.Select(c =>
                    new ColumnHeaderDrawInfo(c, _columnHeaderDrawOptions)));
                return groupRowDropSpot;
            });

            _groupRowDropSpotList.AddRange(groups);
            UpdateGroupPanelHeight();
        }

        private void GenerateColumns(int count)
        {
            ClearGroupRowDropSpots();

            // Old drop spots lose their handlers and are unregistered from the buffer before their
            // columns are cleared, so the buffer no longer targets them.
            foreach (var gridColumn in mainGridView.Columns.Cast<GridColumn>())
            {
                var colDrop = gridColumn.Tag as ColumnDropSpot;
                if (colDrop != null)
                {
                    colDrop.ItemHovered -= ColumnDropSpotItemHovered;
                    colDrop.ItemDropped -= ColumnDropSpotItemDropped;
                    colDrop.ItemRemoved -= ColumnDropSpotItemRemoved;
                }
                _draggingColumnHeaderBuffer.UnregisterDropSpot(colDrop);
                gridColumn.Tag = null;
            }

            mainGridView.Columns.Clear();
            // Each data column owns its own memo editor, so the old editors go with the old
            // columns.
            gridControl.RepositoryItems.Clear();

            var numberColumn = new GridColumn
            {
                Caption = "Номер строки",
                FieldName = "Number",
                Visible = true,
                Width = _defaultHeadersWidth
            };

            numberColumn.OptionsColumn.ReadOnly = true;

            mainGridView.Columns.Add(numberColumn);

            // FieldName holds the cell index as text; UpdateHederPositionsInsideColumn parses it
            // back into ColumnIndex.
            for (int i = 0; i < count; i++)
            {
                var column = new GridColumn
                {
                    UnboundType = UnboundColumnType.Object,
                    FieldName = i.ToString(),
                    Visible = true,
                    Width = _defaultHeadersWidth
                };

                // A word-wrapping memo editor together with RowAutoHeight lets long cell text grow
                // the row height.
                var repositoryItemMemoEdit = new RepositoryItemMemoEdit { WordWrap = true };

                column.OptionsColumn.ShowCaption = false;
                column.ColumnEdit = repositoryItemMemoEdit;

                mainGridView.Columns.Add(column);
                gridControl.RepositoryItems.Add(repositoryItemMemoEdit);

                var columnDropSpot = new ColumnDropSpot(_draggingColumnHeaderBuffer, 1);
                columnDropSpot.SetSize(_defaultHeadersWidth, _defaultHeadersHeight);
                columnDropSpot.GridColumn = column;
                columnDropSpot.ItemHovered += ColumnDropSpotItemHovered;
                columnDropSpot.ItemDropped += ColumnDropSpotItemDropped;
                columnDropSpot.ItemRemoved += ColumnDropSpotItemRemoved;

                // The Tag is the only link from a grid column to its drop spot; hit tests, drawing
                // and resizing all read it back from here.
                column.Tag = columnDropSpot;
            }

            // Group rows are built after the columns, so every header starts in the group panel.
            GenerateGroupRowDropSpots();
        }

        private void ClearGroupRowDropSpots()
        {
            foreach (var dropSpot in _groupRowDropSpotList)
            {
                dropSpot.ItemHovered -= GroupRowDropSpotItemHovered;
                dropSpot.ItemDropped -= GroupRowDropSpotItemDropped;
                dropSpot.ItemRemoved -= GroupRowDropSpotItemRemoved;
                _draggingColumnHeaderBuffer.UnregisterDropSpot(dropSpot);
            }

            _groupRowDropSpotList.Clear();
        }

        /// <summary>
        /// Keeps only placed headers, groups them by ColumnIndex, sorts each group by
        /// IndexInsideColumn and regroups them so each column's headers arrive in order. For A
        /// (column 2, index 1), B (column 2, index 0) and C (column 0, index 0), column 0 gets C,
        /// and column 2 gets B and then A.
        /// </summary>
        private void RestoreHeadersToColumns(GroupRowDropSpot groupRowDropSpot)
        {
            var orderedHeadersByColumnIndex = groupRowDropSpot.ColumnHeaderDrawersList
                .Select(c => c.ColumnHeaderDrawInfo).Where(c => c.ColumnHeader.ColumnIndex != -1)
                .GroupBy(c => c.ColumnHeader.ColumnIndex)
                .SelectMany(g => g.OrderBy(grp => grp.ColumnHeader.IndexInsideColumn))
                .GroupBy(c => c.ColumnHeader.ColumnIndex);

            foreach (var headersGroupedByColumn in orderedHeadersByColumnIndex)
            {
                // column 0 is the number column
                var gridColumn = mainGridView.Columns.Skip(1 + headersGroupedByColumn.Key).Take(1)
                    .FirstOrDefault();

                // The source now has fewer cells than the saved index needs, so the header stays
                // in its group row.
                if (gridColumn == null)
                {
                    continue;
                }

                var columnDrop = gridColumn.Tag as DropSpot;

                foreach (var columnHeaderDrawInfo in headersGroupedByColumn)
                {
                    columnDrop.AddColumnHeaderDrawInfo(columnHeaderDrawInfo);
                    groupRowDropSpot.RemoveColumnHeaderDrawInfo(columnHeaderDrawInfo);
                    // Resizes the column and header row and renumbers positions the same way a
                    // user drop does.
                    ColumnDropSpotItemDropped(columnDrop, columnHeaderDrawInfo.ColumnHeader);
                }
            }
        }

        /// <summary>
        /// Rewrites every placed header's position from the current list order: ColumnIndex comes
        /// from the column's FieldName and IndexInsideColumn from the list position.
        /// RestoreHeadersToColumns replays these values.
        /// </summary>
        private void UpdateHederPositionsInsideColumn()
        {
            foreach (var c in mainGridView.Columns.Skip(1).ToArray())
            {
                var columnDropSpot = c.Tag as ColumnDropSpot;

                for (int i = 0; i < columnDropSpot.ColumnHeaderDrawersList.Count; i++)
                {
                    var item = columnDropSpot.ColumnHeaderDrawersList[i];
                    item.ColumnHeaderDrawInfo.ColumnHeader.ColumnIndex = int.Parse(c.FieldName);
                    item.ColumnHeaderDrawInfo.ColumnHeader.IndexInsideColumn = i;
                }
            }
        }

        /// <summary>
        /// A header dropped back into a group row becomes unplaced.
        /// </summary>
        private void GroupRowDropSpotItemDropped(object sender, IColumnHeader columnHeader)
        {
            columnHeader.ColumnIndex = -1;
            columnHeader.IndexInsideColumn = -1;
            UpdateGroupPanelHeight();
        }

        private void GroupRowDropSpotItemHovered(object sender, EventArgs e)
        {
            UpdateGroupPanelHeight();
        }

        private void GroupRowDropSpotItemRemoved(object sender, EventArgs e)
        {
            UpdateGroupPanelHeight();
        }

        private void ColumnDropSpotItemDropped(object sender, IColumnHeader columnHeader)
        {
            ColumnDropSpotItemDropped(sender);
        }

        private void ColumnDropSpotItemRemoved(object sender, EventArgs e)
        {
            ColumnDropSpotItemDropped(sender);
        }

        /// <summary>
        /// Shared by drop and remove. The column width becomes the spot width but never less than
        /// 200. The header row takes the tallest data-column spot, so spots 40, 85 and 40 high give
        /// a row height of 85.
        /// </summary>
        private void ColumnDropSpotItemDropped(object sender)
        {
            var columnDropSpot = sender as ColumnDropSpot;
            columnDropSpot.GridColumn.Width = Math.Max(columnDropSpot.Size.Width, _defaultHeadersWidth);

            // column 0 is the number column
            var maxHeight = mainGridView.Columns.Skip(1).Max(c => ((ColumnDropSpot)c.Tag).Size.Height);
            mainGridView.ColumnPanelRowHeight = maxHeight;

            UpdateGroupPanelHeight();
            mainGridView.Invalidate();
            // Positions are renumbered last, after the spot lists have settled.
            UpdateHederPositionsInsideColumn();
        }

        /// <summary>
        /// Hovering changes only the header row height and the group panel; width and saved
        /// positions stay as they are.
        /// </summary>
        private void ColumnDropSpotItemHovered(object sender, EventArgs e)
        {
            var col = sender as ColumnDropSpot;
            var parent = col.GridColumn;

            var maxHeight = mainGridView.Columns.Skip(1).Max(c => ((ColumnDropSpot)c.Tag).Size.Height);
            mainGridView.ColumnPanelRowHeight = maxHeight;

            UpdateGroupPanelHeight();
            mainGridView.Invalidate();
        }

        private void GridViewCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            GridViewEventHandler.HandleCustomUnboundColumnData(sender, e);
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GridViewEventHandler.HandleSelectionChanged(sender, e);
        }

        /// <summary>
        /// Runs after the grid paints, so the dragged header is drawn on top of everything.
        /// </summary>
        private void GridControlPaintEx(object sender, PaintExEventArgs e)
        {
            _draggingColumnHeaderBuffer.Draw(e.Cache);
        }

        private void GridControlSizeChanged(object sender, EventArgs e)
        {
            UpdateGroupPanelHeight();
        }

        /// <summary>
        /// Release in the group panel goes to every group row, and release in the column panel goes
        /// to the column under the cursor. The buffer's MouseUp always runs, so a release anywhere
        /// else in the grid still ends the drag.
        /// </summary>
        private void GridViewMouseUp(object sender, MouseEventArgs e)
        {
            var gridView = sender as GridView;
            var hi = gridView.CalcHitInfo(e.Location);

            if (hi.InGroupPanel)
            {
                _groupRowDropSpotList.ForEach(c => c.MouseUp(e.Location));
            }

            if (hi.InColumnPanel)
            {
                var columnHeaderDrop = (hi?.Column?.Tag as ColumnDropSpot);
                columnHeaderDrop?.MouseUp(e.Location);
            }

            _draggingColumnHeaderBuffer.MouseUp();
            gridView.Invalidate();
        }

        /// <summary>
        /// Press routing mirrors GridViewMouseUp but leaves the buffer alone.
        /// </summary>
        private void GridViewMouseDown(object sender, MouseEventArgs e)
        {
            var gridView = sender as GridView;
            var hi = gridView.CalcHitInfo(e.Location);

            if (hi.InGroupPanel)
            {
                _groupRowDropSpotList.ForEach(c => c.MouseDown(e.Location));
            }

            if (hi.InColumnPanel)
            {
                var columnHeaderDrop = (hi?.Column?.Tag as ColumnDropSpot);
                columnHeaderDrop?.MouseDown(e.Location);
            }

            gridView.Invalidate();
        }

        /// <summary>
        /// Every move reaches all group rows, the column under the cursor and the buffer.
        /// Invalidating on each move redraws the dragged header at the new location.
        /// </summary>
        private void GridViewMouseMove(object sender, MouseEventArgs e)
        {
            var gridView = sender as GridView;
            var hi = (sender as GridView).CalcHitInfo(e.Location);

            _groupRowDropSpotList.ForEach(c => c.MouseMove(e.Location));
            var columnHeaderDrop = (hi?.Column?.Tag as ColumnDropSpot);
            columnHeaderDrop?.MouseMove(e.Location);

            _draggingColumnHeaderBuffer.MouseMove(e.Location);
            gridView.Invalidate();
        }

        /// <summary>
        /// Escape cancels the drag and commits any open memo edit before repainting.
        /// </summary>
        private void GridViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _draggingColumnHeaderBuffer.CancelDrag();

                mainGridView.PostEditor();
                mainGridView.Invalidate();

                e.Handled = true;
            }
        }

        /// <summary>
        /// Stacks the group rows downward, each sized to its fit height at the panel width. Rows 30
        /// and 45 high starting at Y=0 land at 0 and 30 and fill 75 pixels, matching the sum
        /// UpdateGroupPanelHeight sets.
        /// </summary>
        private void GridViewCustomDrawGroupPanel(object sender, CustomDrawEventArgs e)
        {
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            var childY = e.Bounds.Y;

            _groupRowDropSpotList.ForEach(c =>
            {
                var height = c.GetFitHeight(e.Bounds.Width);
                var rect = new Rectangle(e.Bounds.X, childY, e.Bounds.Width, height);
                c.FitToSize(rect);
                c.Draw(e.Cache);
                childY += height;
            });

            e.Handled = true;
        }

        /// <summary>
        /// The panel height is the sum of the group rows' fit heights at the client width, but
        /// never narrower than 200. LayoutChanged runs only when that sum changes, so repeated
        /// hover events do not relayout the grid.
        /// </summary>
        private void UpdateGroupPanelHeight()
        {
            if (!(mainGridView is DragAndDropColumnsGridView v))
            {
                return;
            }

            var width = Math.Max(gridControl.ClientSize.Width, _defaultHeadersWidth);
            var newHeight = _groupRowDropSpotList.Count == 0 ? 
                0 : _groupRowDropSpotList.Sum(c => c.GetFitHeight(width));

            if (v.CustomGroupPanelHeight == newHeight)
            {
                return;
            }

            v.CustomGroupPanelHeight = newHeight;
            v.LayoutChanged();
        }

        /// <summary>
        /// The number column has no drop spot and gets only the default drawing. Data columns have
        /// their drop spot moved to the header bounds on each paint and drawn over the default
        /// header.
        /// </summary>
        private void GridViewCustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }

            e.DefaultDraw();

            var columnDropSpot = e.Column.Tag as ColumnDropSpot;
            columnDropSpot?.SetPotision(e.Bounds.X, e.Bounds.Y);
            columnDropSpot?.Draw(e.Cache);

            e.Handled = true;
        }

        /// <summary>
        /// True only while a drag is active and the cursor, in screen coordinates, lies outside the
        /// grid's client area.
        /// </summary>
        private bool IsMouseUpOutsideControlWhileDragging()
        {
            if (!_draggingColumnHeaderBuffer.IsDragging)
            {
                return false;
            }
            var r = gridControl.RectangleToScreen(gridControl.ClientRectangle);
            return !r.Contains(Control.MousePosition);
        }

        private void CancelDragAndInvalidate()
        {
            _draggingColumnHeaderBuffer.CancelDrag();
            mainGridView.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gridControl = new GridControl();
            mainGridView = new GridView();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)mainGridView).BeginInit();
            SuspendLayout();

            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new Point(0, 0);
            gridControl.MainView = mainGridView;
            gridControl.Name = "gridControl";
            gridControl.Size = new Size(549, 308);
            gridControl.TabIndex = 0;
            gridControl.ViewCollection.AddRange(new BaseView[] { mainGridView });

            mainGridView.Appearance.GroupPanel.ForeColor = Color.Black;
            mainGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            mainGridView.Appearance.SelectedRow.BackColor = Color.Transparent;
            mainGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            mainGridView.GridControl = gridControl;
            mainGridView.GroupPanelText = " ";
            mainGridView.Name = "mainGridView";
            mainGridView.OptionsCustomization.AllowColumnMoving = false;
            mainGridView.OptionsCustomization.AllowFilter = false;
            mainGridView.OptionsCustomization.AllowGroup = false;
            mainGridView.OptionsCustomization.AllowSort = false;
            mainGridView.OptionsSelection.MultiSelect = true;
            mainGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            mainGridView.OptionsView.ColumnAutoWidth = false;
            mainGridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.False;
            mainGridView.OptionsView.RowAutoHeight = true;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "DragAndDropColumnsGridControl";
            Size = new Size(549, 308);
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)mainGridView).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Checks left-button releases in both client and non-client areas of any window on the
        /// message loop, not only this control.
        /// </summary>
        private sealed class MouseUpOutsideMessageFilter : IMessageFilter
        {
            private const int WmLButtonUp = 0x0202;
            private const int WmNcLButtonUp = 0x00A2;

            private readonly Func<bool> _shouldCancelDrag;
            private readonly Action _cancelDrag;

            public MouseUpOutsideMessageFilter(Func<bool> shouldCancelDrag, Action cancelDrag)
            {
                _shouldCancelDrag = shouldCancelDrag;
                _cancelDrag = cancelDrag;
            }

            public bool PreFilterMessage(ref Message m)
            {
                // Only check the mouse up message and make sure it doesn't occur inside the
                // form
                if (m.Msg == WmLButtonUp || m.Msg == WmNcLButtonUp)
                {
                    if (_shouldCancelDrag())
                    {
                        _cancelDrag();
                    }
                }

                // Returning false lets every message continue to its window unchanged.
                return false;
            }
        }
    }
}
