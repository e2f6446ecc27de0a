// Stands in for DevExpress WinForms (DevExpress.XtraGrid: GridControl, BaseView/ColumnView/GridView, GridColumn and
// the grid's event args): the grid shows and edits its DataSource rows in a hosted DataGridView (virtual mode);
// written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Hosts a DataGridView that its MainView fills from DataSource.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;
        private object dataSource;
        private BaseView mainView;
        internal readonly DataGridView Grid;
        internal readonly Panel FindPanel = new Panel { Dock = DockStyle.Top, Height = 28, Visible = false };
        internal readonly TextBox FindBox = new TextBox { Location = new Point(4, 4), Width = 300 };
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false, BorderStyle = BorderStyle.FixedSingle };

        public GridControl()
        {
            Grid = new GridDataGridView(this) { Dock = DockStyle.Fill };
            FindPanel.Controls.Add(FindBox);
            Controls.Add(Grid);
            Controls.Add(FindPanel);
            Controls.Add(Footer);
            FindBox.TextChanged += (s, e) => { if (mainView is ColumnView cv) cv.FindFilterText = FindBox.Text; };
            Grid.ColumnWidthChanged += (s, e) => (mainView as GridView)?.UpdateFooter();
            Grid.Scroll += (s, e) => (mainView as GridView)?.UpdateFooter();
            ViewCollection = new ViewCollection(this);
            var infos = new InfoCollection();
            RegisterAvailableViewsCore(infos);
            AvailableViews = infos;
        }

        public InfoCollection AvailableViews { get; }
        public ViewCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RepositoryItemCollection ExternalRepository { get; set; }
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public bool ShowOnlyPredefinedDetails { get; set; }
        public string DataMember { get; set; }
        public bool UseDisabledStatePainter { get; set; }
        public event PaintExEventHandler PaintEx;
        public event EventHandler DataSourceChanged;
        public event ViewFocusEventHandler FocusedViewChanged;
        public event EventHandler Load;

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) => collection.Add(new GridInfoRegistrator());

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null) { ViewCollection.Add(value); value.SetGridControl(this); if (dataSource != null) value.SetDataSource(dataSource); }
            }
        }
        public BaseView DefaultView => mainView;
        /// <summary>
        /// Setting FocusedView does nothing here, and getting it always gives MainView. In
        /// DevExpress, setting it moves focus to the given view, such as a detail view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (mainView == null) MainView = CreateDefaultView();
                mainView.SetDataSource(value);
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected virtual BaseView CreateDefaultView() => new GridView(this);
        /// <summary>
        /// The name is ignored and a new GridView always comes back. DevExpress creates the view
        /// type registered under that name.
        /// </summary>
        public BaseView CreateView(string name) => new GridView();
        public void RefreshDataSource() => mainView?.RefreshData();
        public void ForceInitialize() { if (mainView == null) MainView = CreateDefaultView(); mainView.RebuildColumns(); }
        public void BeginUpdate() => Grid.SuspendLayout();
        public void EndUpdate() { Grid.ResumeLayout(); mainView?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { mainView?.RebuildColumns(); }
        /// <summary>
        /// IsPrintingAvailable is fixed at false in this stub. In DevExpress it is true when the
        /// printing library is available.
        /// </summary>
        public bool IsPrintingAvailable => false;
        /// <summary>
        /// ShowPrintPreview, ShowRibbonPrintPreview and Print have empty bodies in this stub, so no
        /// preview opens and nothing prints. DevExpress shows the preview or sends the grid to the
        /// printer.
        /// </summary>
        public void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { }
        public void Print() { }
        public void ExportToXlsx(string path) => (mainView as ColumnView)?.ExportToXlsx(path);
        public void ExportToXls(string path) => (mainView as ColumnView)?.ExportToXls(path);
        /// <summary>
        /// The export options are ignored here and the file is written as the one-argument overload
        /// writes it. DevExpress applies the given options.
        /// </summary>
        public void ExportToXlsx(string path, XtraPrinting.XlsxExportOptions options) => ExportToXlsx(path);
        public void ExportToXls(string path, XtraPrinting.XlsExportOptions options) => ExportToXls(path);
        /// <summary>
        /// ExportToPdf and both ExportToHtml overloads write nothing in this stub. DevExpress
        /// writes the file.
        /// </summary>
        public void ExportToPdf(string path) { }
        public void ExportToHtml(string path) { }
        public void ExportToHtml(string path, XtraPrinting.HtmlExportOptions options) { }
        public void ExportToCsv(string path) => (mainView as ColumnView)?.ExportToCsv(path);
        /// <summary>
        /// This stub gives MainView for every point. DevExpress gives the view under the point,
        /// which can be a detail view, or null.
        /// </summary>
        public BaseView GetViewAt(Point p) => mainView;
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); PaintEx?.Invoke(this, new PaintExEventArgs(new Utils.Drawing.GraphicsCache(e.Graphics), e.ClipRectangle)); }
        /// <summary>A key that the grid leaves unhandled goes on to the user control hosting it (DXGridView's KeyDown, which its lists take their keys from).</summary>
        internal void RaiseKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            var host = Parent;
            while (host != null && !(host is XtraEditors.XtraUserControl)) host = host.Parent;
            if (!e.Handled) (host as XtraEditors.XtraUserControl)?.RaiseKeyDown(e);
        }
        /// <summary>Every key pressed in the grid, before the view handles it.</summary>
        public event KeyEventHandler ProcessGridKey;
        internal void RaiseProcessGridKey(KeyEventArgs e) => ProcessGridKey?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => OnKeyUp(e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => OnKeyPress(e);
        internal void RaiseMouseDown(MouseEventArgs e) => OnMouseDown(e);
        internal void RaiseMouseUp(MouseEventArgs e) => OnMouseUp(e);
        internal void RaiseMouseMove(MouseEventArgs e) => OnMouseMove(e);
        internal void RaiseDoubleClick(EventArgs e) => OnDoubleClick(e);
        internal void RaiseClick(EventArgs e) => OnClick(e);
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Grid.Focus(); }
    }

    public class ViewFocusEventArgs : EventArgs { public ViewFocusEventArgs(BaseView prev, BaseView view) { PreviousView = prev; View = view; } public BaseView PreviousView { get; } public BaseView View { get; } }
    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    /// <summary>The DataGridView inside a GridControl; hands its input to the grid control (so the control's own
    /// and the view's handlers see it).</summary>
    internal class GridDataGridView : DataGridView
    {
        private readonly GridControl owner;
        public GridDataGridView(GridControl owner)
        {
            this.owner = owner;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DoubleBuffered = true;
        }
        private ColumnView View => owner.MainView as ColumnView;
        protected override void OnKeyDown(KeyEventArgs e) { owner.RaiseProcessGridKey(e); if (e.Handled) return; View?.DoKeyDown(e); if (!e.Handled) owner.RaiseKeyDown(e); if (!e.Handled) base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { View?.DoKeyUp(e); if (!e.Handled) owner.RaiseKeyUp(e); if (!e.Handled) base.OnKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { View?.DoKeyPress(e); if (!e.Handled) owner.RaiseKeyPress(e); if (!e.Handled) base.OnKeyPress(e); }
        /// <summary>The mouse as the grid control's client point (the find panel may sit above this grid).</summary>
        private DXMouseEventArgs ToOwner(MouseEventArgs e) => new DXMouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta);
        protected override void OnMouseDown(MouseEventArgs e) { var dx = ToOwner(e); View?.DoMouseDown(dx); if (!dx.Handled) owner.RaiseMouseDown(dx); if (!dx.Handled && !(View is GridView g && g.ToggleCheckboxSelector(e))) base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); var dx = ToOwner(e); View?.DoMouseUp(dx); owner.RaiseMouseUp(dx); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); var dx = ToOwner(e); View?.DoMouseMove(dx); owner.RaiseMouseMove(dx); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); var dx = DXMouseEventArgs.GetMouseArgs(owner, e is MouseEventArgs m ? ToOwner(m) : e); View?.DoDoubleClick(dx); owner.RaiseDoubleClick(dx); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); var dx = DXMouseEventArgs.GetMouseArgs(owner, e is MouseEventArgs m ? ToOwner(m) : e); View?.DoClick(dx); owner.RaiseClick(dx); }
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }
        /// <summary>A move to another cell (Tab, arrows, Enter) ends the open edit first: the value it posts can make the
        /// view rebuild the rows and columns (an editor that saves and reloads its rows on each change), and the cell
        /// moved to is then taken from the rebuilt grid, not from the rows it had before.</summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (IsCurrentCellInEditMode && (columnIndex != CurrentCellAddress.X || rowIndex != CurrentCellAddress.Y))
            {
                if (!EndEdit()) return false;
                if (columnIndex >= ColumnCount || rowIndex >= RowCount) return false;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        protected BaseView() { }
        public GridControl GridControl { get => gridControl; set => SetGridControl(value); }
        internal virtual void SetGridControl(GridControl grid) { if (gridControl == grid) return; gridControl = grid; OnGridControlChanged(); }
        protected virtual void OnGridControlChanged() { }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public string LevelName { get; set; }
        public BaseView ParentView { get; set; }
        public BaseView SourceView { get; set; }
        public bool IsDetailView => ParentView != null;
        public int SourceRowHandle { get; set; } = GridControl.InvalidRowHandle;
        /// <summary>
        /// IsDefaultState is always true and DetailLevel is always 0 in this stub. In DevExpress
        /// they report the view's current state and its nesting depth.
        /// </summary>
        public bool IsDefaultState => true;
        public bool IsLoading { get; private set; }
        public bool IsDesignMode => false;
        public virtual bool Editable => true;
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        public int DetailHeight { get; set; } = 350;
        public int DetailLevel => 0;
        public virtual object DataSource => DataSourceCore;
        protected object DataSourceCore { get; private set; }
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;
        public event EventHandler LayoutUpgrade;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        internal virtual void SetDataSource(object ds) { DataSourceCore = ds; OnDataSourceChanged(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnDataSourceChanged() { }
        public virtual void RefreshData() { }
        internal virtual void RebuildColumns() { }
        public virtual void LayoutChanged() { }
        public virtual void Invalidate() => GridControl?.Grid.Invalidate();
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginDataUpdate() { }
        public virtual void EndDataUpdate() { }
        public virtual void CancelUpdate() { }
        public void BeginInit() { IsLoading = true; }
        public void EndInit() { IsLoading = false; RebuildColumns(); }
        public virtual void Focus() => GridControl?.Grid.Focus();
        public bool IsFocusedView => GridControl != null && GridControl.ContainsFocus;
        public virtual bool PostEditor() => true;
        public virtual void CloseEditor() { }
        public virtual void ShowEditor() { }
        public virtual void HideEditor() { }
        public virtual bool UpdateCurrentRow() => true;
        /// <summary>
        /// All the layout save and restore overloads have empty bodies here, so column order,
        /// widths and sorting are neither written nor read back. DevExpress saves and restores
        /// them.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }
        public void SaveLayoutToRegistry(string path) { }
        public void RestoreLayoutFromRegistry(string path) { }
        public void SaveLayoutToXml(string path, OptionsLayoutBaseShim options) { }
        public void RestoreLayoutFromXml(string path, OptionsLayoutBaseShim options) { }
        /// <summary>
        /// Assign copies nothing in this stub. DevExpress copies the other view's settings, and its
        /// event handlers when copyEvents is true.
        /// </summary>
        public void Assign(BaseView v, bool copyEvents) { }
        public string GetDetailRelationName() => null;
        public virtual void ShowPrintPreview() { }
        public virtual void Print() { }
        public bool IsPrinting => false;
        public virtual ViewInfo.BaseViewInfo GetViewInfo() => null;
        public virtual void ExportToXlsx(string path) { }
        public virtual void ExportToXls(string path) { }
        public void ExportToXlsx(string path, XtraPrinting.XlsxExportOptions options) => ExportToXlsx(path);
        public void ExportToXls(string path, XtraPrinting.XlsExportOptions options) => ExportToXls(path);
        public void ExportToPdf(string path) { }
        public void ExportToHtml(string path) { }
        public virtual void ExportToCsv(string path) { }
        public bool IsEditing => GridControl?.Grid.IsCurrentCellInEditMode ?? false;
        protected void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);
    }
    public class OptionsLayoutBaseShim { }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        private bool allowEdit = true, readOnly;
        internal GridColumn Owner;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Owner?.Changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Owner?.Changed(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMerge { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool Printable { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowHtmlDrawHeader { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; }
        public XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public XtraGrid.ColumnFilterMode FilterBySortField { get; set; }
        public Views.Base.ColumnFilterPopupMode FilterPopupMode { get; set; }
        public bool ShowEmptyDateFilter { get; set; }
        public bool ShowBlanksFilterItems { get; set; }
    }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString; }
        public ColumnFilterInfo(object value) { Value = value; }
        public ColumnFilterInfo(string filterString, string displayText) { FilterString = filterString; DisplayText = displayText; }
        public static ColumnFilterInfo Empty => new ColumnFilterInfo();
        public string FilterString { get; set; } = "";
        public string DisplayText { get; set; } = "";
        public object Value { get; set; }
        public Data.Filtering.CriteriaOperator FilterCriteria { get; set; }
        public ColumnFilterType Type => string.IsNullOrEmpty(FilterString) && Value == null ? ColumnFilterType.None : ColumnFilterType.Custom;
    }
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }

    /// <summary>A grid column: FieldName (or unbound), caption, visibility and order, width, in-place editor.</summary>
    public class GridColumn : Component
    {
        private string caption = "", fieldName = "";
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;
        private ColumnSortOrder sortOrder;
        internal ColumnView ViewCore;

        public GridColumn() { OptionsColumn.Owner = this; }
        public string Name { get; set; } = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = ViewCore?.Columns.Cast<GridColumn>().Where(c => c != this && c.visible).Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() + 1 ?? 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex => ViewCore?.Columns.IndexOf(this) ?? -1;
        public int ColumnHandle => AbsoluteIndex;
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; value?.EnsureLoaded(); Changed(); } }
        public RepositoryItem RealColumnEdit => columnEdit ?? DefaultEdit();
        private RepositoryItem defaultEdit;
        private RepositoryItem DefaultEdit() => defaultEdit ?? (defaultEdit = ColumnType == typeof(bool) || ColumnType == typeof(bool?) ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit());
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public bool IsUnbound => UnboundType != UnboundColumnType.Bound;
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; if (value != ColumnSortOrder.None && SortIndex < 0) SortIndex = 0; ViewCore?.ApplySort(); } }
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public int GroupIndex { get; set; } = -1;
        public int GroupInterval { get; set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public StringAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; } = -1;
        private ColumnFilterInfo filterInfo = new ColumnFilterInfo();
        public ColumnFilterInfo FilterInfo { get => filterInfo; set { filterInfo = value; ViewCore?.OnColumnFilterChanged(); } }
        public GridColumnSummaryItem SummaryItem => Summary.Count > 0 ? Summary[0] : (GridColumnSummaryItem)Summary[Summary.Add(new GridColumnSummaryItem(SummaryItemType.None))];
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public ColumnView View => ViewCore;
        public BaseView ViewBase => ViewCore;
        public Type ColumnType => ViewCore?.GetColumnType(this) ?? typeof(object);
        public string GetCaption() => string.IsNullOrEmpty(caption) ? SplitName(fieldName) : caption;
        public string GetTextCaption() => GetCaption();
        public string HeaderText => GetCaption();
        public bool IsFirstSortColumn => sortOrder != ColumnSortOrder.None;
        public void BestFit() => ViewCore?.BestFitColumn(this);
        public void Group() { GroupIndex = 0; }
        public void UnGroup() { GroupIndex = -1; }
        public void ShowFormatRulesManager() { }
        public Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public void ClearFilter() { FilterInfo = new ColumnFilterInfo(); }
        public bool CanShowEditor => OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly;
        internal void Changed() => ViewCore?.ColumnsChanged();
        public override string ToString() => GetCaption();
        public GridColumn Clone() => (GridColumn)MemberwiseClone();
        /// <summary>
        /// The field name comes back unchanged, so a column without a Caption shows "OrderDate" as
        /// it stands. DevExpress splits such a name into words ("Order Date").
        /// </summary>
        private static string SplitName(string s) => s ?? "";
    }
    public class GridColumnImageOptions { public Image Image { get; set; } public int ImageIndex { get; set; } = -1; public HorzAlignment Alignment { get; set; } }
    public class OptionsColumnEditForm { public bool Visible { get; set; } = true; public int RowSpan { get; set; } = 1; public int ColumnSpan { get; set; } = 1; public bool StartNewRow { get; set; } public string Caption { get; set; } }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        private readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public ColumnView View => view;
        public GridColumn this[int i] => (GridColumn)List[i];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) { foreach (GridColumn c in List) if (c.FieldName == fieldName) return c; return null; }
        public GridColumn ColumnByName(string name) { foreach (GridColumn c in List) if (c.Name == name) return c; return null; }
        public int Add(GridColumn c) { if (List.Contains(c)) return List.IndexOf(c); c.ViewCore = view; return List.Add(c); }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) Add(c); }
        public void Insert(int index, GridColumn c) { c.ViewCore = view; List.Insert(index, c); }
        public void Remove(GridColumn c) => List.Remove(c);
        public bool Contains(GridColumn c) => List.Contains(c);
        public int IndexOf(GridColumn c) => List.IndexOf(c);
        public int VisibleCount => this.Count(c => c.Visible);
        protected override void OnInsertComplete(int index, object value) => view?.ColumnsChanged();
        protected override void OnRemoveComplete(int index, object value) => view?.ColumnsChanged();
        protected override void OnClearComplete() => view?.ColumnsChanged();
        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
        public new IEnumerator<GridColumn> GetEnumerator() { foreach (GridColumn x in InnerList) yield return x; }
    }

    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> list;
        public GridColumnReadOnlyCollection(IEnumerable<GridColumn> cols) { list = cols.ToList(); }
        public int Count => list.Count;
        public GridColumn this[int i] => list[i];
        public bool Contains(GridColumn c) => list.Contains(c);
        public int IndexOf(GridColumn c) => list.IndexOf(c);
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }
    public class GridColumnSortInfoCollection : CollectionBase, IEnumerable<GridColumnSortInfo>
    {
        private readonly ColumnView view;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public GridColumnSortInfo this[int i] => (GridColumnSortInfo)List[i];
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { var s = new GridColumnSortInfo(column, order); List.Add(s); column.SortOrder = order; return s; }
        public int Add(GridColumnSortInfo s) { var i = List.Add(s); s.Column.SortOrder = s.SortOrder; return i; }
        public void AddRange(GridColumnSortInfo[] items) { foreach (var s in items) Add(s); }
        public void ClearAndAddRange(GridColumnSortInfo[] items) { Clear(); AddRange(items); }
        /// <summary>
        /// groupCount is ignored and GroupCount is always 0, so nothing is grouped here. DevExpress
        /// groups by the first groupCount entries.
        /// </summary>
        public void ClearAndAddRange(GridColumnSortInfo[] items, int groupCount) { Clear(); AddRange(items); }
        public int GroupCount => 0;
        protected override void OnClear() { foreach (GridColumnSortInfo s in List) s.Column.SortOrder = ColumnSortOrder.None; }
        IEnumerator<GridColumnSortInfo> IEnumerable<GridColumnSortInfo>.GetEnumerator() { foreach (GridColumnSortInfo s in List) yield return s; }
        public new IEnumerator<GridColumnSortInfo> GetEnumerator() { foreach (GridColumnSortInfo x in InnerList) yield return x; }
    }

    public class LayoutViewColumn : GridColumn { public Views.Layout.LayoutViewField LayoutViewField { get; set; } }
}
