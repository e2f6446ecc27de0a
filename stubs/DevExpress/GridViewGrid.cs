// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Views.Grid.GridView and its hit info, menus, painter and
// view-info stand-ins): binds the view to the GridControl's DataGridView; written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A table view: shows the rows in the grid control's DataGridView with the visible columns.</summary>
    public class GridView : ColumnView
    {
        private DataGridView dgv;
        private bool muted;
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private int focusedSourceIndex = -1;
        private GridColumn focusedColumn;
        private readonly HashSet<int> detachedSelection = new HashSet<int>();
        private readonly Dictionary<GridColumn, List<KeyValuePair<string, object>>> comboMaps = new Dictionary<GridColumn, List<KeyValuePair<string, object>>>();
        private readonly Dictionary<RepositoryItem, BaseEdit> cellEditors = new Dictionary<RepositoryItem, BaseEdit>();
        private GridViewInfo viewInfo;
        private GridPainter painter;
        /// <summary>The tick-box column a multi-select view in CheckBoxRowSelect mode shows first: ticked on the selected rows.</summary>
        private readonly GridColumn checkboxSelector = new GridColumn { FieldName = "DX$CheckboxSelectorColumn" };

        public GridView() { }
        public GridView(GridControl grid) : this() { SetGridControl(grid); }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsImageLoad OptionsImageLoad { get; } = new GridOptionsImageLoad();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridGroupSummaryItemCollection GroupSummarySortInfo { get; } = new GridGroupSummaryItemCollection();
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int RowSeparatorHeight { get; set; }
        public int LevelIndent { get; set; } = -1;
        public int PreviewIndent { get; set; } = -1;
        public int PreviewLineCount { get; set; } = -1;
        public string PreviewFieldName { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public int HorzScrollStep { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public string GroupFormat { get; set; }
        public string NewItemRowText { get; set; }
        public string GroupPanelText { get; set; }
        public string FilterPanelText => ActiveFilterString ?? "";
        public GridColumn AutoFillColumn { get; set; }
        /// <summary>Shows the column summaries (Summary of each visible column) in a strip under the rows.</summary>
        internal void UpdateFooter()
        {
            var footer = GridControl?.Footer;
            if (footer == null || dgv == null) return;
            footer.Visible = OptionsView.ShowFooter;
            if (!footer.Visible) return;
            footer.SuspendLayout();
            foreach (Control c in footer.Controls.Cast<Control>().ToList()) { footer.Controls.Remove(c); c.Dispose(); }
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (!(col.Tag is GridColumn gc) || !col.Visible) continue;
                var texts = gc.Summary.Cast<GridColumnSummaryItem>().Where(s => s.SummaryType != SummaryItemType.None).Select(s => { s.SummaryValue = CalcSummary(s, gc); return s.GetDisplayText(s.SummaryValue); }).ToList();
                if (texts.Count == 0) continue;
                var r = dgv.GetColumnDisplayRectangle(col.Index, false);
                if (r.Width <= 0) continue;
                footer.Controls.Add(new Label { Text = string.Join(" ", texts), Location = new Point(r.X, 2), Size = new Size(r.Width, 16), AutoEllipsis = true, TextAlign = System.Drawing.ContentAlignment.MiddleRight });
            }
            footer.ResumeLayout();
        }
        internal void UpdateFindPanel()
        {
            var p = GridControl?.FindPanel;
            if (p == null) return;
            p.Visible = IsFindPanelVisible || OptionsFind.AlwaysVisible;
            if (GridControl.FindBox.Text != FindFilterText) GridControl.FindBox.Text = FindFilterText;
        }
        /// <summary>
        /// Only switches the grid to a wait cursor, and HideLoadingPanel only restores the default
        /// cursor; the real GridView draws a loading panel over the view instead.
        /// </summary>
        public void ShowLoadingPanel() { if (dgv != null) dgv.Cursor = Cursors.WaitCursor; }
        public void HideLoadingPanel() { if (dgv != null) dgv.Cursor = Cursors.Default; }
        public event FilterPopupExcelEventHandler ShowFilterPopupExcel;
        public string ChildGridLevelName { get; set; }
        public string PaintStyleName { get; set; }
        public bool ScrollStyle { get; set; }
        public int TopRowIndex { get => dgv != null && dgv.RowCount > 0 ? dgv.FirstDisplayedScrollingRowIndex : 0; set { if (dgv != null && value >= 0 && value < dgv.RowCount) try { dgv.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } } }
        public int LeftCoord { get => dgv?.HorizontalScrollingOffset ?? 0; set { if (dgv != null) dgv.HorizontalScrollingOffset = value; } }
        public DrawFocusRectStyle FocusRectStyle { get => OptionsView.FocusRectStyle; set => OptionsView.FocusRectStyle = value; }
        public override bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        /// <summary>
        /// In this stub IsSizingState is always false and State is always Normal, and so is
        /// CustomizationForm; the real GridView reports an ongoing column or row resize and whether
        /// it is editing, dragging or selecting.
        /// </summary>
        public bool IsSizingState => false;
        public GridState State => GridState.Normal;
        public bool CustomizationForm => false;
        protected GridViewInfo ViewInfo => viewInfo ?? (viewInfo = new GridViewInfo(this));
        protected GridViewInfo fViewInfo { get => ViewInfo; set => viewInfo = value; }
        protected GridPainter Painter => painter ?? (painter = new GridPainter(this));
        public override Base.ViewInfo.BaseViewInfo GetViewInfo() => ViewInfo;

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event GridMenuEventHandler ShowGridMenu;
        /// <summary>
        /// Field events can be raised only inside this class, and here none from
        /// CustomDrawColumnHeader down to AsyncCompleted, nor ShowFilterPopupExcel, is ever raised,
        /// so handlers attached to them never run; the real GridView raises the custom-draw events
        /// while painting and the master-row events while expanding details.
        /// </summary>
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomDrawEventHandler CustomDrawGroupPanel;
        public event RowHeightEventHandler CalcRowHeight;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event MasterRowCanExpandEventHandler MasterRowExpanding;
        public event CustomFilterDialogEventHandler CustomFilterDialog;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event RowAllowEventHandler GroupRowExpanding;
        public event EventHandler EndGrouping;
        public event EventHandler StartGrouping;
        public event EventHandler TopRowChanged;
        public event EventHandler LeftCoordChanged;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler HideCustomizationForm;
        public event CalcPreviewTextEventHandler CalcPreviewText;
        public event GridMenuItemClickEventHandler GridMenuItemClick;
        public event EventHandler BeforeLeaveRow;
        public event EventHandler AsyncCompleted;

        // ---------- attaching to the grid control ----------
        protected override void OnGridControlChanged()
        {
            base.OnGridControlChanged();
            if (GridControl != null && GridControl.MainView == this) Attach();
        }
        internal override void SetGridControl(GridControl grid)
        {
            base.SetGridControl(grid);
            if (grid != null && grid.MainView == this) Attach();
        }
        private void Attach()
        {
            var g = GridControl.Grid;
            if (dgv == g) return;
            dgv = g;
            dgv.CellValueNeeded += OnCellValueNeeded;
            dgv.CellValuePushed += OnCellValuePushed;
            dgv.CellFormatting += OnCellFormatting;
            dgv.CurrentCellChanged += OnCurrentCellChanged;
            dgv.SelectionChanged += OnDgvSelectionChanged;
            dgv.ColumnHeaderMouseClick += OnHeaderClick;
            dgv.CellBeginEdit += OnCellBeginEdit;
            dgv.CellEndEdit += (s, e) => { activeEditor = null; RaiseHiddenEditor(); };
            dgv.EditingControlShowing += (s, e) =>
            {
                var ed = activeEditor;
                if (ed == null || e.Control == null) return;
                e.Control.TextChanged -= OnEditingTextChanged;
                e.Control.TextChanged += OnEditingTextChanged;
            };
            dgv.CellContentClick += OnCellContentClick;
            dgv.CellMouseClick += OnCellMouseClick;
            dgv.CellPainting += OnCellPainting;
            dgv.RowValidating += OnRowValidating;
            dgv.CellValidating += OnCellValidating;
            dgv.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (!(dgv.CurrentCell is DataGridViewCheckBoxCell) || !dgv.IsCurrentCellDirty) return;
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                var c = ColumnOf(dgv.CurrentCell.ColumnIndex);
                if (activeEditor != null && c != null) activeEditor.EditValue = GetRowCellValue(dgv.CurrentCell.RowIndex, c);
            };
            dgv.ColumnWidthChanged += (s, e) => { if (!muted && e.Column.Tag is GridColumn c) { muted = true; try { c.Width = e.Column.Width; } finally { muted = false; } } };
            dgv.Scroll += (s, e) => { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); else LeftCoordChanged?.Invoke(this, EventArgs.Empty); };
            dgv.GotFocus += (s, e) => RaiseGotFocus();
            GridHooks.Register(dgv, this);
            dgv.HandleCreated += (s, e) => { if (rebuildPending) { rebuildPending = false; RebuildColumns(); } };
            RebuildColumns();
            RefreshData();
        }

        private bool rebuildPending, columnsDirty;
        internal override void RebuildColumnsIfChanged() { if (columnsDirty || rebuildPending) RebuildColumns(); }
        /// <summary>Column changes are gathered and applied once (after the current message, or when the grid gets its handle).</summary>
        internal override void ColumnsChanged()
        {
            if (Updating || IsLoading) { columnsDirty = true; return; }
            if (muted || dgv == null || rebuildPending) return;
            rebuildPending = true;
            if (dgv.IsHandleCreated) dgv.BeginInvoke((Action)(() => { rebuildPending = false; RebuildColumns(); }));
        }

        /// <summary>Makes the DataGridView's columns from the visible GridColumns.</summary>
        internal override void RebuildColumns()
        {
            if (dgv == null || muted) return;
            rebuildPending = false;
            columnsDirty = false;
            muted = true;
            try
            {
                dgv.Columns.Clear();
                comboMaps.Clear();
                dgv.MultiSelect = OptionsSelection.MultiSelect;
                dgv.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                dgv.RowHeadersVisible = OptionsView.ShowIndicator;
                dgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                dgv.ReadOnly = !Editable;
                dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                dgv.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                dgv.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                dgv.ColumnHeadersDefaultCellStyle.WrapMode = OptionsView.ColumnHeaderAutoHeight == DefaultBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.False;
                dgv.CellBorderStyle = OptionsView.ShowVerticalLines == DefaultBoolean.False ? (OptionsView.ShowHorizontalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleHorizontal) : (OptionsView.ShowHorizontalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single);
                dgv.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
                dgv.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
                dgv.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
                if (RowHeight > 0) dgv.RowTemplate.Height = RowHeight;
                if (ColumnPanelRowHeight > 0) { dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing; dgv.ColumnHeadersHeight = ColumnPanelRowHeight; }
                Appearance.Row.ApplyToStyle(dgv.DefaultCellStyle);
                Appearance.HeaderPanel.ApplyToStyle(dgv.ColumnHeadersDefaultCellStyle);
                if (OptionsView.EnableAppearanceOddRow) Appearance.OddRow.ApplyToStyle(dgv.AlternatingRowsDefaultCellStyle);
                if (Appearance.Empty.Options.UseBackColor) dgv.BackgroundColor = Appearance.Empty.BackColor;
                if (OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
                    dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = checkboxSelector.FieldName, HeaderText = "", ReadOnly = true, Frozen = true, Resizable = DataGridViewTriState.False, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Width = OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? OptionsSelection.CheckBoxSelectorColumnWidth : 30 });
                foreach (var c in VisibleColumns)
                {
                    var edit = c.ColumnEdit;
                    var type = c.ColumnType;
                    DataGridViewColumn col;
                    if (edit is RepositoryItemCheckEdit || (edit == null && (type == typeof(bool) || type == typeof(bool?))))
                        col = new DataGridViewCheckBoxColumn { ThreeState = edit is RepositoryItemCheckEdit ce && ce.AllowGrayed };
                    else if (edit is RepositoryItemHyperLinkEdit)
                        { col = new DataGridViewLinkColumn(); ((DataGridViewLinkCell)col.CellTemplate).TrackVisitedState = false; } // Mono: the column's own setter needs a grid
                    else if (edit is RepositoryItemButtonEdit be && be.TextEditStyle == TextEditStyles.HideTextEditor)
                        col = new DataGridViewButtonColumn { FlatStyle = FlatStyle.Flat };
                    else if (ComboItems(edit) is List<KeyValuePair<string, object>> map && Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !edit.ReadOnly)
                    {
                        comboMaps[c] = map;
                        var cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                        cc.Items.Add("");
                        foreach (var kv in map) if (!cc.Items.Contains(kv.Key)) cc.Items.Add(kv.Key);
                        col = cc;
                    }
                    else col = new DataGridViewTextBoxColumn();
                    col.Tag = c;
                    col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    col.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    col.Width = Math.Max(c.Width, 5);
                    if (OptionsView.ColumnAutoWidth) { col.AutoSizeMode = c.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill; col.FillWeight = Math.Max(c.Width, 1); }
                    col.MinimumWidth = Math.Max(2, c.MinWidth);
                    col.ReadOnly = !Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || (edit != null && edit.ReadOnly);
                    col.Frozen = c.Fixed == FixedStyle.Left;
                    if (!string.IsNullOrEmpty(c.ToolTip)) col.ToolTipText = c.ToolTip;
                    c.AppearanceCell.ApplyToStyle(col.DefaultCellStyle);
                    c.AppearanceHeader.ApplyToStyle(col.HeaderCell.Style);
                    if (c.SortOrder != ColumnSortOrder.None) col.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                    dgv.Columns.Add(col);
                }
            }
            finally { muted = false; }
            SyncRowCount(GetDataSourceRowIndex(focusedRowHandle));
        }

        private static List<KeyValuePair<string, object>> ComboItems(RepositoryItem edit)
        {
            if (edit is RepositoryItemLookUpEditBase lu)
                return lu.GetRows().Cast<object>().Select(r => new KeyValuePair<string, object>(lu.GetDisplayOfRow(r), lu.GetValueOfRow(r))).ToList();
            if (edit is RepositoryItemImageComboBox ic)
                return ic.Items.Cast<object>().Select(i => new KeyValuePair<string, object>(i.ToString(), i is ImageComboBoxItem x ? x.Value : i)).ToList();
            if (edit is RepositoryItemComboBox cb && cb.TextEditStyle != TextEditStyles.Standard)
                return cb.Items.Cast<object>().Select(i => new KeyValuePair<string, object>(Convert.ToString(i), i)).ToList();
            return null;
        }

        protected override void OnRowsRebuilt(int focusedSourceIndex) { SyncRowCount(focusedSourceIndex); UpdateFooter(); UpdateFindPanel(); }
        protected override void OnDataSourceChanged() { if (dgv != null && !IsLoading) { if (Columns.Count == 0 && AutoPopulate) PopulateColumns(); RebuildColumns(); } base.OnDataSourceChanged(); }
        protected override bool AutoPopulate => OptionsBehavior.AutoPopulateColumns;

        private void SyncRowCount(int focusedSourceIndex)
        {
            this.focusedSourceIndex = focusedSourceIndex;
            var prev = focusedRowHandle;
            var hadSelection = OptionsSelection.MultiSelect && (dgv == null ? detachedSelection.Count > 0 : dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? dgv.SelectedRows.Count > 0 : dgv.SelectedCells.Count > 0);
            var newHandle = RowCount == 0 ? GridControl.InvalidRowHandle : (focusedSourceIndex >= 0 && Rows.Contains(focusedSourceIndex) ? Rows.IndexOf(focusedSourceIndex) : (OptionsNavigation.AutoFocusNewRow || prev < 0 ? 0 : Math.Min(prev, RowCount - 1)));
            if (dgv != null)
            {
                muted = true;
                try
                {
                    if (dgv.IsCurrentCellInEditMode) dgv.CancelEdit();
                    if (dgv.RowCount != RowCount && dgv.Columns.Count > 0) { dgv.RowCount = 0; dgv.RowCount = RowCount; } // rows need a column first (RebuildColumns syncs again)
                    dgv.ClearSelection();
                    if (newHandle >= 0 && dgv.Columns.Count > 0)
                    {
                        var colIdx = focusedColumn != null ? IndexOfDgvColumn(focusedColumn) : -1;
                        dgv.CurrentCell = dgv.Rows[newHandle].Cells[colIdx >= 0 ? colIdx : FirstVisibleDgvColumn()];
                        dgv.Rows[newHandle].Selected = true;
                    }
                    dgv.Invalidate();
                }
                catch (InvalidOperationException) { }
                finally { muted = false; }
            }
            else { detachedSelection.Clear(); if (newHandle >= 0) detachedSelection.Add(newHandle); }
            focusedRowHandle = newHandle;
            var newSource = GetDataSourceRowIndex(newHandle);
            if (prev != newHandle || newSource != focusedSourceIndex) RaiseFocusedRowChanged(prev, newHandle);
            // the rows selected anew (the focused one) are reported as a user's selection would be
            if (OptionsSelection.MultiSelect && (hadSelection || newHandle >= 0)) RaiseSelectionChanged(new SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }
        /// <summary>A left press on the check-box selector column ticks or unticks that row alone (and focuses it).</summary>
        internal bool ToggleCheckboxSelector(MouseEventArgs e)
        {
            var t = dgv == null || e.Button != MouseButtons.Left ? null : dgv.HitTest(e.X, e.Y);
            if (t == null || t.Type != DataGridViewHitTestType.Cell || !IsCheckboxSelector(t.ColumnIndex) || !IsValidRowHandle(t.RowIndex)) return false;
            var selected = GetSelectedRows();
            FocusedRowHandle = t.RowIndex; // the grid's current cell moves the selection to its row: the others are ticked again
            muted = true;
            try { foreach (var i in selected) dgv.Rows[i].Selected = true; dgv.Rows[t.RowIndex].Selected = !selected.Contains(t.RowIndex); }
            finally { muted = false; }
            dgv.Invalidate();
            RaiseSelectionChanged(new SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
            return true;
        }
        private int FirstVisibleDgvColumn() { for (int i = 0; i < dgv.Columns.Count; i++) if (dgv.Columns[i].Visible && dgv.Columns[i].Tag != null) return i; return 0; }
        private int IndexOfDgvColumn(GridColumn c) { if (dgv == null) return -1; for (int i = 0; i < dgv.Columns.Count; i++) if (dgv.Columns[i].Tag == c) return i; return -1; }
        private GridColumn ColumnOf(int dgvColumnIndex) => dgv != null && dgvColumnIndex >= 0 && dgvColumnIndex < dgv.Columns.Count ? dgv.Columns[dgvColumnIndex].Tag as GridColumn : null;
        private bool IsCheckboxSelector(int dgvColumnIndex) => dgv != null && dgvColumnIndex >= 0 && dgvColumnIndex < dgv.Columns.Count && dgv.Columns[dgvColumnIndex].Name == checkboxSelector.FieldName;

        // ---------- cells ----------
        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var c = ColumnOf(e.ColumnIndex);
            if (IsCheckboxSelector(e.ColumnIndex) && e.RowIndex < RowCount) e.Value = IsRowSelected(e.RowIndex);
            if (c == null || e.RowIndex >= RowCount) return;
            var src = GetDataSourceRowIndex(e.RowIndex);
            var edit = RaiseCustomRowCellEdit(e.RowIndex, c, c.ColumnEdit);
            var col = dgv.Columns[e.ColumnIndex];
            if (col is DataGridViewCheckBoxColumn)
            {
                var v = GetValueBySource(src, c);
                var ce = edit as RepositoryItemCheckEdit;
                var state = ce != null ? ce.GetStateByValue(v) : (v is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Unchecked);
                e.Value = ((DataGridViewCheckBoxColumn)col).ThreeState ? (object)state : state == CheckState.Checked;
            }
            else if (col is DataGridViewButtonColumn && edit is RepositoryItemButtonEdit be)
            {
                var b = be.Buttons.Count > 0 ? be.Buttons[0] : null;
                e.Value = b == null ? "" : (!string.IsNullOrEmpty(b.Caption) ? b.Caption : b.DisplayCaption());
            }
            else e.Value = GetDisplayTextBySource(src, c);
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var c = ColumnOf(e.ColumnIndex);
            if (c == null) return;
            object value = e.Value;
            var col = dgv.Columns[e.ColumnIndex];
            if (col is DataGridViewCheckBoxColumn)
            {
                var state = value is CheckState cs ? cs : (value is bool b && b ? CheckState.Checked : CheckState.Unchecked);
                value = c.ColumnEdit is RepositoryItemCheckEdit ce ? ce.GetValueByState(state) : state == CheckState.Checked;
            }
            else if (comboMaps.TryGetValue(c, out var map))
            {
                var s = Convert.ToString(value);
                value = map.FirstOrDefault(kv => kv.Key == s).Value;
            }
            else
            {
                var type = c.ColumnType;
                if (value is string s && type != typeof(string) && type != typeof(object))
                {
                    if (string.IsNullOrWhiteSpace(s)) value = null;
                    else
                    {
                        var t = Nullable.GetUnderlyingType(type) ?? type;
                        try { value = t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? Convert.ChangeType(decimal.Parse(s.Replace(" ", "").Replace('.', CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]), NumberStyles.Any), t) : ListHelper.ConvertTo(s, type); }
                        catch (Exception) { value = ListHelper.ConvertTo(s, type); }
                    }
                }
            }
            if (!RaiseValidatingEditor(ref value, out var error)) { if (!string.IsNullOrEmpty(error)) dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = error; return; }
            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "";
            EditingValue = value;
            // the value changed handlers may post the editor again: the edit is being committed already
            pushing = true;
            try { SetRowCellValue(e.RowIndex, c, value); }
            finally { pushing = false; }
            EditingValue = null;
        }

        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e) { }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            var c = ColumnOf(e.ColumnIndex);
            if (RowStyle != null)
            {
                var app = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(e.RowIndex, app, IsRowSelected(e.RowIndex) ? GridRowCellState.Selected : GridRowCellState.Default));
                app.ApplyToStyle(e.CellStyle);
            }
            if (RowCellStyle != null && c != null)
            {
                var app = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, c, IsRowSelected(e.RowIndex) ? GridRowCellState.Selected : GridRowCellState.Default, app, GetRowCellValue(e.RowIndex, c)));
                app.ApplyToStyle(e.CellStyle);
            }
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var c = ColumnOf(e.ColumnIndex);
            // the editor opens on the focused cell: a cell made current while the grid was muted (a row added or refocused) left no focused column
            if (c != null && c != focusedColumn) { var prev = focusedColumn; focusedColumn = c; RaiseFocusedColumnChanged(prev, c); }
            var edit = c == null ? null : RaiseCustomRowCellEdit(e.RowIndex, c, c.ColumnEdit);
            if (!RaiseShowingEditor() || (edit != null && edit.ReadOnly)) { e.Cancel = true; return; }
            PrepareActiveEditor(e.RowIndex, c, edit);
            RaiseShownEditor();
        }
        private BaseEdit activeEditor;
        /// <summary>The in-place editor object of the cell being edited: the column's editor kind sharing its repository item, holding the cell value.</summary>
        private void PrepareActiveEditor(int rowHandle, GridColumn c, RepositoryItem edit)
        {
            if (c == null) { activeEditor = null; return; }
            var item = edit ?? c.RealColumnEdit;
            var ed = CellEditor(item);
            ed.UseRepositoryItem(item);
            ed.EditValue = GetRowCellValue(rowHandle, c);
            ed.IsModified = false;
            activeEditor = ed;
        }
        private void OnEditingTextChanged(object sender, EventArgs e)
        {
            if (activeEditor == null || !(sender is Control ctl)) return;
            if (activeEditor is TextEdit && !(activeEditor is ComboHostEdit)) activeEditor.EditValue = ctl.Text;
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var c = ColumnOf(e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            var col = dgv.Columns[e.ColumnIndex];
            if (col is DataGridViewButtonColumn && c.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0)
{ be.Buttons[0].RaiseClick(CellEditor(be)); be.RaiseButtonClick(CellEditor(be), new ButtonPressedEventArgs(be.Buttons[0])); }
            else if (col is DataGridViewLinkColumn && c.ColumnEdit is RepositoryItemHyperLinkEdit he)
            {
                var editor = CellEditor(he);
                editor.EditValue = GetRowCellValue(e.RowIndex, c);
                var args = new OpenLinkEventArgs(editor.EditValue);
                he.RaiseOpenLink(editor, args);
                he.RaiseClick(editor);
            }
        }
        private BaseEdit CellEditor(RepositoryItem item)
        {
            if (!cellEditors.TryGetValue(item, out var ed)) { ed = item.CreateEditor(); cellEditors[item] = ed; }
            return ed;
        }

        /// <summary>Buttons of a button editor column (other than the combo arrow), drawn at the cell's right.</summary>
        private static List<EditorButton> CellButtons(GridColumn c)
        {
            if (!(c?.ColumnEdit is RepositoryItemButtonEdit be) || be.TextEditStyle == TextEditStyles.HideTextEditor || be is RepositoryItemSpinEdit) return null;
            var list = be.Buttons.Cast<EditorButton>().Where(b => b.Visible && b.Kind != ButtonPredefines.Combo && b.Kind != ButtonPredefines.DropDown).ToList();
            return list.Count == 0 ? null : list;
        }
        private static IEnumerable<KeyValuePair<EditorButton, Rectangle>> ButtonRects(Rectangle cell, List<EditorButton> buttons)
        {
            int x = cell.Right - 1;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                var w = buttons[i].Width > 0 ? buttons[i].Width : 18;
                x -= w;
                yield return new KeyValuePair<EditorButton, Rectangle>(buttons[i], new Rectangle(x, cell.Top + 1, w, cell.Height - 3));
            }
        }
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var buttons = CellButtons(ColumnOf(e.ColumnIndex));
            if (buttons == null) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            foreach (var kv in ButtonRects(e.CellBounds, buttons))
            {
                ControlPaint.DrawButton(e.Graphics, kv.Value, ButtonState.Flat);
                if (kv.Key.ImageOptions.Image != null) e.Graphics.DrawImage(kv.Key.ImageOptions.Image, new Rectangle(kv.Value.X + Math.Max(0, (kv.Value.Width - 16) / 2), kv.Value.Y + Math.Max(0, (kv.Value.Height - 16) / 2), Math.Min(16, kv.Value.Width), Math.Min(16, kv.Value.Height)));
                else TextRenderer.DrawText(e.Graphics, string.IsNullOrEmpty(kv.Key.Caption) ? (kv.Key.Kind == ButtonPredefines.Delete ? "x" : "...") : kv.Key.Caption, dgv.Font, kv.Value, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            e.Handled = true;
        }
        /// <summary>A click on a drawn cell button raises the editor's button events (sender: the in-place editor).</summary>
        private bool ClickCellButton(DataGridViewCellMouseEventArgs e)
        {
            var c = ColumnOf(e.ColumnIndex);
            var buttons = CellButtons(c);
            if (buttons == null) return false;
            var cell = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var p = new Point(cell.X + e.X, cell.Y + e.Y);
            foreach (var kv in ButtonRects(cell, buttons))
            {
                if (!kv.Value.Contains(p) || !kv.Key.Enabled) continue;
                var be = (RepositoryItemButtonEdit)c.ColumnEdit;
                PrepareActiveEditor(e.RowIndex, c, be);
                var editor = activeEditor;
                kv.Key.RaiseClick(editor);
                be.RaiseButtonPressed(editor, new ButtonPressedEventArgs(kv.Key));
                be.RaiseButtonClick(editor, new ButtonPressedEventArgs(kv.Key));
                if (editor != null && c != null && !ListHelper.ValuesEqual(editor.EditValue, GetRowCellValue(e.RowIndex, c))) SetRowCellValue(e.RowIndex, c, editor.EditValue);
                activeEditor = null;
                return true;
            }
            return false;
        }
        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.Button == MouseButtons.Left && ClickCellButton(e)) return;
            var hit = CalcHitInfo(GridControl.PointToClient(Control.MousePosition));
            var c = ColumnOf(e.ColumnIndex);
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), e.RowIndex, c));
            RaiseRowClick(new RowClickEventArgs(new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), e.RowIndex) { HitInfoCore = hit });
            if (e.Button == MouseButtons.Right) ShowRowMenu(hit, e.Location);
        }
        protected virtual void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);
        protected virtual void EndRowSizing() { }

        private void ShowRowMenu(GridHitInfo hit, Point location)
        {
            // The menu starts with no items, so nothing pops up unless a PopupMenuShowing or
            // ShowGridMenu handler adds some; the real column header menu comes with its own sort,
            // group and column items.
            var menu = new GridViewMenu(this);
            var args = new PopupMenuShowingEventArgs(menu, hit) { MenuType = hit.InColumnPanel ? GridMenuType.Column : GridMenuType.Row, Point = dgv.PointToClient(Control.MousePosition) };
            PopupMenuShowing?.Invoke(this, args);
            ShowGridMenu?.Invoke(this, new GridMenuEventArgs(args.Menu, hit));
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowPopup(dgv, args.Point);
        }

        private void OnRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (muted || e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            if (!RaiseValidateRow(e.RowIndex, out var error))
            {
                dgv.Rows[e.RowIndex].ErrorText = error ?? "";
                if (!string.IsNullOrEmpty(error)) MessageBox.Show(error);
                e.Cancel = true;
            }
            else dgv.Rows[e.RowIndex].ErrorText = "";
        }

        private void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) { ShowRowMenu(CalcHitInfo(GridControl.PointToClient(Control.MousePosition)), e.Location); return; }
            if (e.Button != MouseButtons.Left) return;
            var c = ColumnOf(e.ColumnIndex);
            if (c == null || MouseDownHandled || !OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginSort();
            if ((Control.ModifierKeys & Keys.Shift) == 0) foreach (GridColumn o in Columns) if (o != c) { o.SortOrder = ColumnSortOrder.None; o.SortIndex = -1; }
            c.SortIndex = 0;
            c.SortOrder = next;
            EndSort();
            foreach (DataGridViewColumn col in dgv.Columns) col.HeaderCell.SortGlyphDirection = col.Tag is GridColumn gc && gc.SortOrder != ColumnSortOrder.None ? (gc.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None;
        }

        // ---------- focus and selection ----------
        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (muted) return;
            var cell = dgv.CurrentCell;
            if (cell == null) return; // the grid clears its current cell while it rebinds; the focus stays
            var newRow = cell == null ? GridControl.InvalidRowHandle : cell.RowIndex;
            var newCol = cell == null ? null : ColumnOf(cell.ColumnIndex);
            if (newRow != focusedRowHandle) { var prev = focusedRowHandle; focusedRowHandle = newRow; RaiseFocusedRowChanged(prev, newRow); }
            if (newCol != focusedColumn) { var prev = focusedColumn; focusedColumn = newCol; RaiseFocusedColumnChanged(prev, newCol); }
        }
        private void OnDgvSelectionChanged(object sender, EventArgs e)
        {
            if (muted) return;
            RaiseSelectionChanged(new SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        public override int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (!IsValidRowHandle(value)) { if (value == GridControl.InvalidRowHandle && focusedRowHandle != value) { var p = focusedRowHandle; focusedRowHandle = value; if (dgv != null) { muted = true; try { dgv.CurrentCell = null; } catch (InvalidOperationException) { } finally { muted = false; } } RaiseFocusedRowChanged(p, value); } return; }
                if (value == focusedRowHandle) return;
                var prev = focusedRowHandle;
                if (dgv != null && dgv.Columns.Count > 0)
                {
                    muted = true;
                    try
                    {
                        var ci = focusedColumn != null ? IndexOfDgvColumn(focusedColumn) : -1;
                        dgv.CurrentCell = dgv.Rows[value].Cells[ci >= 0 ? ci : FirstVisibleDgvColumn()];
                        if (!OptionsSelection.MultiSelect) { dgv.ClearSelection(); dgv.Rows[value].Selected = true; }
                    }
                    catch (InvalidOperationException) { }
                    finally { muted = false; }
                }
                else if (!OptionsSelection.MultiSelect) { detachedSelection.Clear(); detachedSelection.Add(value); }
                focusedRowHandle = value;
                RaiseFocusedRowChanged(prev, value);
                if (!OptionsSelection.MultiSelect) RaiseSelectionChanged(new SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Refresh, value));
            }
        }
        public override GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (value == focusedColumn) return;
                var prev = focusedColumn;
                focusedColumn = value;
                var ci = IndexOfDgvColumn(value);
                if (dgv != null && ci >= 0 && IsValidRowHandle(focusedRowHandle)) { muted = true; try { dgv.CurrentCell = dgv.Rows[focusedRowHandle].Cells[ci]; } catch (InvalidOperationException) { } finally { muted = false; } }
                RaiseFocusedColumnChanged(prev, value);
            }
        }
        public override int[] GetSelectedRows()
        {
            if (dgv == null) return detachedSelection.Where(IsValidRowHandle).OrderBy(x => x).ToArray();
            if (dgv.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                return dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(IsValidRowHandle).OrderBy(x => x).ToArray();
            return dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().Where(IsValidRowHandle).OrderBy(x => x).ToArray();
        }
        public GridCell[] GetSelectedCells() => dgv == null ? new GridCell[0] : dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => new GridCell(c.RowIndex, ColumnOf(c.ColumnIndex))).ToArray();
        public GridColumn[] GetSelectedCells(int rowHandle) => dgv == null || !IsValidRowHandle(rowHandle) ? new GridColumn[0] : dgv.Rows[rowHandle].Cells.Cast<DataGridViewCell>().Where(c => c.Selected).Select(c => ColumnOf(c.ColumnIndex)).ToArray();
        public override bool IsRowSelected(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return false;
            if (dgv == null) return detachedSelection.Contains(rowHandle);
            return dgv.Rows[rowHandle].Selected || dgv.Rows[rowHandle].Cells.Cast<DataGridViewCell>().Any(c => c.Selected);
        }
        public override void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            if (dgv == null) { if (!OptionsSelection.MultiSelect) detachedSelection.Clear(); detachedSelection.Add(rowHandle); }
            else { muted = true; try { if (!OptionsSelection.MultiSelect) dgv.ClearSelection(); dgv.Rows[rowHandle].Selected = true; } finally { muted = false; } }
            RaiseSelectionChanged(new SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Add, rowHandle));
        }
        public override void UnselectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            if (dgv == null) detachedSelection.Remove(rowHandle);
            else { muted = true; try { dgv.Rows[rowHandle].Selected = false; foreach (DataGridViewCell c in dgv.Rows[rowHandle].Cells) c.Selected = false; } finally { muted = false; } }
            RaiseSelectionChanged(new SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Remove, rowHandle));
        }
        public override void SelectAll()
        {
            if (dgv == null) { for (int i = 0; i < RowCount; i++) detachedSelection.Add(i); }
            else { muted = true; try { dgv.SelectAll(); } finally { muted = false; } }
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }
        public override void ClearSelection()
        {
            if (dgv == null) detachedSelection.Clear();
            else { muted = true; try { dgv.ClearSelection(); } finally { muted = false; } }
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }
        public void SelectCell(int rowHandle, GridColumn column) { var ci = IndexOfDgvColumn(column); if (dgv != null && ci >= 0 && IsValidRowHandle(rowHandle)) dgv.Rows[rowHandle].Cells[ci].Selected = true; }
        public void UnselectCell(int rowHandle, GridColumn column) { var ci = IndexOfDgvColumn(column); if (dgv != null && ci >= 0 && IsValidRowHandle(rowHandle)) dgv.Rows[rowHandle].Cells[ci].Selected = false; }
        /// <summary>
        /// An empty body: no cell changes and no selection event fires, unlike the real
        /// SelectCells, which selects the block of cells between the two corners.
        /// </summary>
        public void SelectCells(int r1, GridColumn c1, int r2, GridColumn c2) { }
        public bool IsCellSelected(int rowHandle, GridColumn column) { var ci = IndexOfDgvColumn(column); return dgv != null && ci >= 0 && IsValidRowHandle(rowHandle) && dgv.Rows[rowHandle].Cells[ci].Selected; }
        public void MakeRowVisible(int rowHandle) { if (dgv != null && IsValidRowHandle(rowHandle)) try { if (!dgv.Rows[rowHandle].Displayed) dgv.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { } }
        /// <summary>
        /// The invalidate argument is ignored; this overload behaves exactly like
        /// MakeRowVisible(rowHandle).
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);
        /// <summary>
        /// An empty body: the view does not scroll sideways to the column as the real GridView
        /// does.
        /// </summary>
        public void MakeColumnVisible(GridColumn column) { }
        public void FocusInvalidRow() => FocusedRowHandle = GridControl.InvalidRowHandle;

        // ---------- editing ----------
        public override BaseEdit ActiveEditor => activeEditor;
        private bool pushing;
        public override bool PostEditor() { if (dgv != null && dgv.IsCurrentCellInEditMode && !pushing) return dgv.EndEdit(); return true; }
        public override void CloseEditor() { if (dgv != null && dgv.IsCurrentCellInEditMode) dgv.EndEdit(); activeEditor = null; }
        public override void ShowEditor()
        {
            if (dgv == null || dgv.CurrentCell == null) return;
            if (!dgv.BeginEdit(true) && activeEditor == null)
            {
                var c = ColumnOf(dgv.CurrentCell.ColumnIndex);
                if (c != null) PrepareActiveEditor(dgv.CurrentCell.RowIndex, c, RaiseCustomRowCellEdit(dgv.CurrentCell.RowIndex, c, c.ColumnEdit));
            }
        }
        public override void HideEditor() { if (dgv != null && dgv.IsCurrentCellInEditMode) dgv.CancelEdit(); activeEditor = null; }
        /// <summary>
        /// The key is ignored and the editor simply opens on the current cell; the real GridView
        /// passes the pressed key on to the opened editor.
        /// </summary>
        public void ShowEditorByKey(KeyEventArgs e) => ShowEditor();
        public void ShowEditorByMouse() => ShowEditor();
        /// <summary>
        /// Always returns true once the editor is closed; the real UpdateCurrentRow returns false
        /// when row validation fails.
        /// </summary>
        public override bool UpdateCurrentRow() { CloseEditor(); return true; }
        public void CancelUpdateCurrentRow() => HideEditor();
        /// <summary>
        /// Always returns true without validating; the real ValidateEditor checks the active
        /// editor's value and returns false when it is rejected.
        /// </summary>
        public bool ValidateEditor() => true;
        public override void RefreshRow(int rowHandle) { if (dgv != null && IsValidRowHandle(rowHandle)) dgv.InvalidateRow(rowHandle); }
        public override void LayoutChanged() { RebuildColumns(); }
        protected override void OnCellValueSet(int rowHandle, GridColumn column) { if (dgv != null && IsValidRowHandle(rowHandle)) dgv.InvalidateRow(rowHandle); }
        public override void SetColumnError(GridColumn column, string errorText, XtraEditors.DXErrorProvider.ErrorType type)
        {
            if (dgv == null || !IsValidRowHandle(focusedRowHandle)) return;
            var ci = column == null ? -1 : IndexOfDgvColumn(column);
            if (ci >= 0) dgv.Rows[focusedRowHandle].Cells[ci].ErrorText = errorText ?? ""; else dgv.Rows[focusedRowHandle].ErrorText = errorText ?? "";
        }
        internal override void BestFitColumn(GridColumn c) { var ci = IndexOfDgvColumn(c); if (dgv != null && ci >= 0 && !OptionsView.ColumnAutoWidth) dgv.AutoResizeColumn(ci, DataGridViewAutoSizeColumnMode.AllCells); }
        public override void BestFitColumns() { if (dgv != null && !OptionsView.ColumnAutoWidth) dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
        public void CopyToClipboard()
        {
            var rows = GetSelectedRows();
            if (rows.Length == 0) return;
            var cols = VisibleColumns.ToList();
            var lines = new List<string>();
            if (OptionsBehavior.CopyToClipboardWithColumnHeaders && OptionsClipboard.CopyColumnHeaders != DefaultBoolean.False) lines.Add(string.Join("\t", cols.Select(c => c.GetCaption())));
            foreach (var h in rows) lines.Add(string.Join("\t", cols.Select(c => GetRowCellDisplayText(h, c))));
            try { Clipboard.SetText(string.Join(Environment.NewLine, lines)); } catch (Exception) { }
        }

        // ---------- hit testing ----------
        /// <summary>What lies under <paramref name="p"/>, a client point of the grid control (the find panel may sit above the rows).</summary>
        public GridHitInfo CalcHitInfo(Point p)
        {
            var hi = new GridHitInfo { HitPoint = p, View = this };
            if (dgv == null) return hi;
            var t = dgv.HitTest(p.X - dgv.Left, p.Y - dgv.Top);
            // The result only ever describes a row cell, row indicator, column header, the
            // top-left corner, empty space or nothing; the real GridView also reports footer,
            // group panel, filter panel, column edge and scroll bar hits.
            switch (t.Type)
            {
                case DataGridViewHitTestType.Cell:
                    hi.RowHandle = t.RowIndex; hi.Column = IsCheckboxSelector(t.ColumnIndex) ? checkboxSelector : ColumnOf(t.ColumnIndex); hi.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader:
                    hi.RowHandle = t.RowIndex; hi.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader:
                    hi.Column = IsCheckboxSelector(t.ColumnIndex) ? checkboxSelector : ColumnOf(t.ColumnIndex); hi.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader:
                    hi.HitTest = GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.None:
                    hi.HitTest = p.Y > dgv.ColumnHeadersHeight ? GridHitTest.EmptyRow : GridHitTest.None; break;
                default: hi.HitTest = GridHitTest.None; break;
            }
            return hi;
        }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        // ---------- master-detail (not shown by this replacement) ----------
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;
        /// <summary>
        /// No detail views exist in this stub: GetDetailView and GetVisibleDetailView give null,
        /// rows never report as expanded, IsMasterRowEmpty is always true and the expand and
        /// collapse calls do nothing, whereas the real GridView builds detail views from the data
        /// source relations.
        /// </summary>
        public BaseView GetVisibleDetailView(int rowHandle) => null;
        public bool GetMasterRowExpanded(int rowHandle) => false;
        public bool GetMasterRowExpandedEx(int rowHandle, int relationIndex) => false;
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { }
        public void SetMasterRowExpanded(int rowHandle, int relationIndex, bool expanded) { }
        public void SetMasterRowExpandedEx(int rowHandle, int relationIndex, bool expanded) { }
        public void ExpandMasterRow(int rowHandle) { }
        public void ExpandMasterRow(int rowHandle, int relationIndex) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void CollapseAllDetails() { }
        public int GetRelationIndex(int rowHandle, string relationName) => -1;
        public bool IsMasterRowEmpty(int rowHandle) => true;
        /// <summary>
        /// An empty body: no filter dropdown appears for the column, unlike the real GridView.
        /// </summary>
        public void ShowFilterPopup(GridColumn column) { }
        public void InvalidateColumnHeader(GridColumn column) => dgv?.Invalidate();
        /// <summary>
        /// An empty body, so the footer strip changes only when UpdateFooter rebuilds it; the real
        /// GridView repaints its footer here.
        /// </summary>
        public void InvalidateFooter() { }
        public void InvalidateRows() => dgv?.Invalidate();
        public void InvalidateAll() => dgv?.Invalidate();
        public void InvalidateHitObject(GridHitInfo hi) => dgv?.Invalidate();
        public void InvalidateRowIndicator(int rowHandle) => dgv?.Invalidate();
        public void InvalidateGroupPanel() { }
        public void UpdateColumnsCustomization() { }
        public void UpdateTotalSummary() { foreach (GridColumn c in Columns) foreach (GridColumnSummaryItem s in c.Summary) s.SummaryValue = CalcSummary(s, c); }
        /// <summary>
        /// An empty body: group summaries are never computed, since this stub draws no group rows.
        /// </summary>
        public void UpdateGroupSummary() { }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        /// <summary>
        /// Both Synchronize methods are empty; the real GridView copies visual settings or data
        /// settings from the given view.
        /// </summary>
        public void SynchronizeVisual(BaseView v) { }
        public void SynchronizeData(BaseView v) { }
        public void SetCursor(Cursor c) { if (dgv != null) dgv.Cursor = c; }
    }

    public class GridToolTipInfo { public GridToolTipInfo(BaseView view, CellToolTipInfo info) { View = view; Object = info; } public BaseView View { get; } public object Object { get; } }
    public enum GridState { Normal, Editing, Sizing, ColumnDragging, Selection }
    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4, GridFocused = 8, Dirty = 16, Hot = 32, FocusedAndGridFocused = 9 }
    public class GridCell { public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; } public int RowHandle { get; } public GridColumn Column { get; } }

    // ---------- event args ----------
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance, object cellValue) { RowHandle = rowHandle; Column = column; State = state; Appearance = appearance; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public GridRowCellState State { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public GridRowCellState State { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(DXMouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        internal GridHitInfo HitInfoCore { get; set; }
        public GridHitInfo HitInfo => HitInfoCore;
        public Point Location2 => new Point(X, Y);
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class RowCellClickEventArgs : DXMouseEventArgs
    {
        public RowCellClickEventArgs(DXMouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridViewMenu menu, GridHitInfo hitInfo) { Menu = menu; HitInfo = hitInfo; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public GridMenuType MenuType { get; set; }
        public bool Allow { get; set; } = true;
        public Point Point { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class GridMenuEventArgs : PopupMenuShowingEventArgs { public GridMenuEventArgs(GridViewMenu menu, GridHitInfo hit) : base(menu, hit) { } }
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
    public class GridMenuItemClickEventArgs : EventArgs { public GridColumn Column { get; set; } public DXMenuItem DXMenuItem { get; set; } public bool Handled { get; set; } }
    public delegate void GridMenuItemClickEventHandler(object sender, GridMenuItemClickEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column) : base(cache, bounds, appearance) { Column = column; }
        public GridColumn Column { get; }
        public XtraGrid.Drawing.GridColumnInfoArgs Info { get; set; }
        public Utils.Drawing.ObjectPainter Painter { get; set; }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle) : base(cache, bounds, appearance) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public Utils.Drawing.HeaderObjectInfoArgs Info { get; set; } = new Utils.Drawing.HeaderObjectInfoArgs();
        public Utils.Drawing.ObjectPainter Painter { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class FooterCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public FooterCellCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column) : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public FooterCellInfoShim Info { get; } = new FooterCellInfoShim();
        public Utils.Drawing.ObjectPainter Painter { get; set; }
    }
    public class FooterCellInfoShim : Utils.Drawing.ObjectInfoArgs { public string DisplayText { get; set; } public object Value { get; set; } public GridSummaryItem SummaryItem { get; set; } }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle) : base(cache, bounds, appearance) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public object Info { get; set; }
        public Utils.Drawing.ObjectPainter Painter { get; set; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public class RowHeightEventArgs : EventArgs { public RowHeightEventArgs(int rowHandle, int height) { RowHandle = rowHandle; RowHeight = height; } public int RowHandle { get; } public int RowHeight { get; set; } }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
    public class MasterRowEmptyEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public bool IsEmpty { get; set; } }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
    public class MasterRowGetChildListEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public IList ChildList { get; set; } }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);
    public class MasterRowGetRelationNameEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public string RelationName { get; set; } }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
    public class MasterRowGetRelationCountEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationCount { get; set; } }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public class CustomMasterRowEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
    public class MasterRowCanExpandEventArgs : CustomMasterRowEventArgs { public bool Allow { get; set; } = true; }
    public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);
    public class CustomFilterDialogEventArgs : EventArgs { public GridColumn Column { get; set; } public bool Handled { get; set; } public ColumnFilterInfo FilterInfo { get; set; } }
    public delegate void CustomFilterDialogEventHandler(object sender, CustomFilterDialogEventArgs e);
    public class FilterPopupListBoxEventArgs : EventArgs { public GridColumn Column { get; set; } public ComboBoxItemCollectionShim ComboBox { get; } = new ComboBoxItemCollectionShim(); }
    public class ComboBoxItemCollectionShim { public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection(); }
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);
    public class RowAllowEventArgs : RowEventArgs { public RowAllowEventArgs(int h, bool allow) : base(h) { Allow = allow; } public bool Allow { get; set; } }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
    public class FilterPopupExcelEventArgs : EventArgs { public GridColumn Column { get; set; } public Utils.Filtering.Internal.CustomUIFilterType DefaultFilterType { get; set; } public bool ShowCustomFilters { get; set; } = true; public bool ShowFiltersTab { get; set; } = true; public bool IsRadioMode { get; set; } }
    public delegate void FilterPopupExcelEventHandler(object sender, FilterPopupExcelEventArgs e);
    public class CalcPreviewTextEventArgs : EventArgs { public int RowHandle { get; set; } public string PreviewText { get; set; } }
    public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);

    /// <summary>Routes DataGridView input to the view attached to it.</summary>
    internal static class GridHooks
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, GridView> views = new System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, GridView>();
        public static void Register(DataGridView dgv, GridView view) { views.Remove(dgv); views.Add(dgv, view); }
        public static GridView Get(DataGridView dgv) => views.TryGetValue(dgv, out var v) ? v : null;
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowEdge, Row, RowPreview, GroupPanel, GroupPanelColumn, EmptyRow, Footer, RowFooter, RowDetail, RowDetailIndicator, RowGroupButton, RowGroupCheckSelector, VScrollBar, HScrollBar, FilterPanel, FixedLeftDiv, FixedRightDiv, MasterTabPageHeader, CustomizationForm, ColumnButton, CellButton, RowIndicatorEdge, ViewCaption }

    public class GridHitInfo
    {
        public GridHitInfo() { }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public Point HitPoint { get; set; }
        public BaseView View { get; set; }
        public bool InRow => RowHandle != GridControl.InvalidRowHandle && (HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row);
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InDataRow => InRow && RowHandle >= 0;
        /// <summary>
        /// In this stub InGroupRow and InGroupColumn are always false, because there are no group
        /// rows or group panel columns; the real hit info reports them.
        /// </summary>
        public bool InGroupRow => false;
        public bool InColumn => HitTest == GridHitTest.Column;
        public bool InColumnPanel => HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel;
        public bool InFooter => HitTest == GridHitTest.Footer;
        public bool InGroupPanel => HitTest == GridHitTest.GroupPanel;
        public bool InFilterPanel => HitTest == GridHitTest.FilterPanel;
        public bool InGroupColumn => false;
        public bool IsValid => HitTest != GridHitTest.None;
    }

    public class GridRowInfo { public int RowHandle { get; set; } public Rectangle Bounds { get; set; } public Rectangle DataBounds { get; set; } public Rectangle TotalBounds { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public int VisibleIndex { get; set; } }
    public class GridDataRowInfo : GridRowInfo { public GridCellInfoCollection Cells { get; } = new GridCellInfoCollection(); }
    public class GridCellInfo { public int RowHandle { get; set; } public GridColumn Column { get; set; } public Rectangle Bounds { get; set; } public Rectangle CellValueRect { get; set; } public object CellValue { get; set; } public GridRowInfo RowInfo { get; set; } public XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    public class GridCellInfoCollection : List<GridCellInfo> { }
    public class GridColumnsInfo : List<XtraGrid.Drawing.GridColumnInfoArgs>
    {
        public XtraGrid.Drawing.GridColumnInfoArgs FirstColumnInfo => Count > 0 ? this[0] : new XtraGrid.Drawing.GridColumnInfoArgs((GridColumn)null);
        public XtraGrid.Drawing.GridColumnInfoArgs LastColumnInfo => Count > 0 ? this[Count - 1] : new XtraGrid.Drawing.GridColumnInfoArgs((GridColumn)null);
        public XtraGrid.Drawing.GridColumnInfoArgs this[GridColumn c] => this.FirstOrDefault(x => x.Column == c);
    }
    public class GridViewRects
    {
        public Rectangle Bounds { get; set; }
        public Rectangle Client { get; set; }
        public Rectangle Rows { get; set; }
        public Rectangle EmptyRows { get; set; }
        public Rectangle FixedLeft { get; set; }
        public Rectangle FixedRight { get; set; }
        public Rectangle ColumnPanel { get; set; }
        public Rectangle ColumnPanelActual { get; set; }
        public Rectangle Footer { get; set; }
        public Rectangle GroupPanel { get; set; }
        public Rectangle IndicatorBounds { get; set; }
        public Rectangle DataRectRight { get; set; }
        public Rectangle HScrollBar { get; set; }
        public Rectangle VScrollBar { get; set; }
        public Rectangle FindPanel { get; set; }
        public Rectangle ViewCaption { get; set; }
    }

    /// <summary>Layout numbers of a grid view (stand-in: computed from the hosted DataGridView where asked).</summary>
    public class GridViewInfo : Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }
        public new GridView View => (GridView)base.View;
        public GridViewRects ViewRects { get; } = new GridViewRects();
        public GridColumnsInfo ColumnsInfo { get; } = new GridColumnsInfo();
        public List<GridRowInfo> RowsInfo { get; } = new List<GridRowInfo>();
        public int RowLineCount => 1;
        public int ColumnRowHeight => View.ColumnPanelRowHeight > 0 ? View.ColumnPanelRowHeight : 20;
        public int MinRowHeight => 18;
        /// <summary>
        /// A fixed height: RowHeight when it is positive, otherwise 20, but never below min; the
        /// real view info measures the cell contents and fonts.
        /// </summary>
        public int CalcRowHeight(Graphics g, int rowHandle, int min, int level, bool useCache, GridColumn column) => Math.Max(min, View.RowHeight > 0 ? View.RowHeight : 20);
        protected virtual int CalcGroupPanelHeight() => View.OptionsView.ShowGroupPanel ? 30 : 0;
        protected virtual int CalcGroupPanelHeightCore() => CalcGroupPanelHeight();
        /// <summary>
        /// Gives a fresh object with empty bounds for any handle; the real GetGridRowInfo returns
        /// null for rows that are not on screen.
        /// </summary>
        public GridRowInfo GetGridRowInfo(int rowHandle) => new GridRowInfo { RowHandle = rowHandle };
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) => new GridCellInfo { RowHandle = rowHandle, Column = column };
        public GridCellInfo GetGridCellInfo(GridHitInfo hi) => new GridCellInfo { RowHandle = hi.RowHandle, Column = hi.Column };
        /// <summary>
        /// Returns the column's current width; the real view info measures its content to find the
        /// best width.
        /// </summary>
        public int CalcColumnBestWidth(GridColumn c) => c.Width;
        public virtual void CalcViewInfo() { }
        public GridHitInfo CalcHitInfo(Point p) => View.CalcHitInfo(p);
        public GridViewInfoAppearances PaintAppearance { get; } = new GridViewInfoAppearances();
    }
    public class GridViewInfoAppearances : Base.ViewAppearances { }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    public class GridViewDrawArgs : Utils.Drawing.GraphicsInfoArgs
    {
        public GridViewDrawArgs(Utils.Drawing.GraphicsCache cache, ViewInfo.GridViewInfo viewInfo, Rectangle bounds) : base(cache, bounds) { ViewInfo = viewInfo; }
        public ViewInfo.GridViewInfo ViewInfo { get; }
    }
    public class GridPainter : Base.BaseViewPainter
    {
        public GridPainter(GridView view) : base(view) { }
        public new GridView View => (GridView)base.View;
        public object ReSizingObject { get; set; } = 0;
        public int CurrentSizerPos { get; set; }
        protected virtual void DrawRows(GridViewDrawArgs e) { }
        protected virtual void DrawRow(GridViewDrawArgs e, ViewInfo.GridRowInfo ri) { }
        /// <summary>
        /// Draws nothing, because DrawRows is empty; the hosted DataGridView does all the painting.
        /// </summary>
        public virtual void Draw(GridViewDrawArgs e) { DrawRows(e); }
    }
}
namespace DevExpress.XtraGrid.Views.Grid.DrawStyle { public static class DxNamespacePlaceholder { } }

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    public class GridHandler : Base.Handler.BaseViewHandler
    {
        public GridHandler(GridView view) : base(view) { }
        public new GridView View => (GridView)base.View;
        protected virtual bool CanResizeObject(ViewInfo.GridHitInfo hi) => true;
        /// <summary>
        /// Each of these handler methods reports the input as not handled and does nothing else.
        /// </summary>
        protected virtual bool OnMouseDown(MouseEventArgs e) => false;
        protected virtual bool OnMouseUp(MouseEventArgs e) => false;
        protected virtual bool OnMouseMove(MouseEventArgs e) => false;
        protected virtual bool OnKeyDown(KeyEventArgs e) => false;
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs : Utils.Drawing.HeaderObjectInfoArgs
    {
        public GridColumnInfoArgs(Utils.Drawing.GraphicsCache cache) { Cache = cache; }
        public GridColumnInfoArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; set; }
        public GridColumnInfoType Type { get; set; }
    }
    public enum GridColumnInfoType { Column, Indicator, EmptyColumn, BehindColumn }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>The grid's context menu: DXMenuItems shown as a ContextMenuStrip.</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
        /// <summary>
        /// An empty body, as is CreateItems: no default items are added, while the real menus fill
        /// themselves with items for the hit object.
        /// </summary>
        public virtual void Init(object info) { }
        public void Show(Point p) { if (View?.GridControl != null) ShowPopup(View.GridControl, p); }
        protected virtual void CreateItems() { }
    }
    public class GridViewColumnMenu : GridViewMenu { public GridViewColumnMenu(GridView view) : base(view) { } public GridColumn Column { get; set; } }
    public class GridViewFooterMenu : GridViewMenu { public GridViewFooterMenu(GridView view) : base(view) { } }
}
