// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Views.Base.ColumnView and Views.Grid.GridView): rows of the
// DataSource by row handle (= visible index), sorting, selection, focus, cell values, events and xlsx export;
// written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Rows and columns over a data source; handle n is the n-th shown row.</summary>
    /// <summary>The view's data side as the callers reach it: the selected rows.</summary>
    public class ColumnViewDataController
    {
        private readonly ColumnView view;
        public ColumnViewDataController(ColumnView view) { this.view = view; }
        public SelectionController Selection => new SelectionController(view);
        public class SelectionController { private readonly ColumnView view; public SelectionController(ColumnView view) { this.view = view; } public int Count => view.SelectedRowsCount; }
    }

    public class ColumnView : BaseView
    {
        protected IList Source = new object[0];
        protected List<int> Rows = new List<int>();
        private int updateLevel;
        private IBindingList boundList;

        public ColumnView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public string ActiveFilterString { get; set; } = "";
        public bool ActiveFilterEnabled { get; set; } = true;
        public ViewFilterShim ActiveFilter { get; } = new ViewFilterShim();
        public Data.Filtering.CriteriaOperator ActiveFilterCriteria { get; set; }
        public string FindFilterText { get => findText; set { findText = value ?? ""; RefreshData(); SubstituteFilter?.Invoke(this, new SubstituteFilterEventArgs { Filter = findText.Length == 0 ? null : findText }); } }
        /// <summary>Raised when the find panel's filter changes; Filter is null when it is cleared.</summary>
        public event EventHandler<SubstituteFilterEventArgs> SubstituteFilter;
        /// <summary>Expression editor for an unbound column: asks for the expression in a plain input box.</summary>
        public void ShowUnboundExpressionEditor(GridColumn column)
        {
            if (column == null) return;
            using (var f = new Form { Text = column.Caption, Width = 500, Height = 120, StartPosition = FormStartPosition.CenterParent })
            {
                var box = new TextBox { Dock = DockStyle.Top, Text = column.UnboundExpression };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(box); f.Controls.Add(ok); f.AcceptButton = ok;
                if (f.ShowDialog() == DialogResult.OK) { column.UnboundExpression = box.Text; RefreshData(); }
            }
        }
        public void RefreshEditor(bool updateEditorValue) { if (updateEditorValue) RefreshData(); }
        private string findText = "";
        public bool IsFindPanelVisible { get; private set; }
        public bool FindPanelVisible { get => IsFindPanelVisible; set { if (value) ShowFindPanel(); else HideFindPanel(); } }
        public void ShowFindPanel() { IsFindPanelVisible = true; (this as Grid.GridView)?.UpdateFindPanel(); }
        public void HideFindPanel() { IsFindPanelVisible = false; FindFilterText = ""; (this as Grid.GridView)?.UpdateFindPanel(); }
        public void ApplyFindFilter(string text) => FindFilterText = text;
        public void ClearFindFilter() => FindFilterText = "";
        public void ClearColumnsFilter() { foreach (GridColumn c in Columns) c.ClearFilter(); ActiveFilterString = ""; RefreshData(); }
        public void ClearSorting() { foreach (GridColumn c in Columns) { c.SortIndex = -1; } SortInfo.Clear(); foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; ApplySort(); }
        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex));
        public GridColumnReadOnlyCollection SortedColumns => new GridColumnReadOnlyCollection(Columns.Cast<GridColumn>().Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex));
        public GridColumnReadOnlyCollection GroupedColumns => new GridColumnReadOnlyCollection(Enumerable.Empty<GridColumn>());
        public int GroupCount => 0;
        public int RowCount => Rows.Count;
        public int DataRowCount => Rows.Count;
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsInitialized => true;
        public override object DataSource => DataSourceCore;
        public ColumnViewDataController DataController => dataController ?? (dataController = new ColumnViewDataController(this));
        private ColumnViewDataController dataController;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowFilterEventHandler CustomRowFilter;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event FocusedRowObjectChangedEventHandler FocusedRowObjectChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler RowCountChanged;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event RowObjectEventHandler RowLoaded;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event ColumnEventHandler ColumnChanged;
        public event ColumnEventHandler ColumnPositionChanged;
        public event ColumnEventHandler ColumnWidthChanged;
        public event ColumnEventHandler ColumnUnboundExpressionChanged;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler CustomSummaryExists;
        public event EventHandler BeforeLoadLayout;
        public event EventHandler AfterLoadLayout;

        internal void DoKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void DoKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void DoKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void DoMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void DoMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void DoMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void DoClick(EventArgs e) => Click?.Invoke(this, e);
        internal void DoDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        protected void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        protected void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        protected void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        protected void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        protected void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        protected void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        protected void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        protected void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        protected void RaiseSelectionChanged(SelectionChangedEventArgs e) => SelectionChanged?.Invoke(this, e);
        protected void RaiseFocusedRowChanged(int prev, int cur) { FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, cur)); FocusedRowObjectChanged?.Invoke(this, new FocusedRowObjectChangedEventArgs(cur, GetRow(cur))); }
        protected void RaiseFocusedColumnChanged(GridColumn prev, GridColumn cur) => FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, cur));
        protected bool RaiseShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
        protected void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        protected void RaiseHiddenEditor() => HiddenEditor?.Invoke(this, EventArgs.Empty);
        protected bool RaiseValidateRow(int handle, out string error)
        {
            error = null;
            if (ValidateRow == null) return true;
            var e = new ValidateRowEventArgs(handle, GetRow(handle));
            ValidateRow(this, e);
            if (e.Valid) return true;
            error = e.ErrorText;
            var ie = new InvalidRowExceptionEventArgs(e.ErrorText, handle, e.Row);
            InvalidRowException?.Invoke(this, ie);
            return false;
        }
        protected bool RaiseValidatingEditor(ref object value, out string error)
        {
            error = null;
            if (ValidatingEditor == null) return true;
            var e = new XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, e);
            value = e.Value; error = e.ErrorText;
            return e.Valid;
        }
        protected RepositoryItem RaiseCustomRowCellEdit(int handle, GridColumn column, RepositoryItem item)
        {
            if (CustomRowCellEdit == null) return item;
            var e = new CustomRowCellEditEventArgs(handle, column, item);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        internal override void SetDataSource(object ds)
        {
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            Source = ListHelper.GetList(ds);
            boundList = Source as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            base.SetDataSource(ds);
        }
        protected override void OnDataSourceChanged()
        {
            if (Columns.Count == 0 && AutoPopulate) PopulateColumns();
            RefreshData();
        }
        protected virtual bool AutoPopulate => true;
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (updateLevel > 0) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0) { var h = GetRowHandle(e.NewIndex); if (h >= 0) { RefreshRow(h); return; } }
            RefreshData();
        }

        public void PopulateColumns() => PopulateColumns(Source);
        public void PopulateColumns(object dataSource)
        {
            var list = ListHelper.GetList(dataSource);
            PropertyDescriptorCollection props = null;
            if (list is ITypedList tl) props = tl.GetItemProperties(null);
            else if (list.Count > 0) props = TypeDescriptor.GetProperties(list[0]);
            else
            {
                var itemType = list.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
                if (itemType != null) props = TypeDescriptor.GetProperties(itemType);
            }
            if (props == null) return;
            int vi = 0;
            foreach (PropertyDescriptor p in props)
            {
                if (!p.IsBrowsable) continue;
                if (Columns.ColumnByFieldName(p.Name) != null) continue;
                var c = new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name };
                Columns.Add(c);
                c.VisibleIndex = vi++;
            }
        }

        internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Object: return typeof(object);
            }
            if (Source is ITypedList tl) { var p = tl.GetItemProperties(null).Find(column.FieldName, false); if (p != null) return p.PropertyType; }
            if (Source.Count > 0) return ListHelper.GetMemberType(Source[0], column.FieldName);
            var itemType = Source.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (itemType != null) { var p = TypeDescriptor.GetProperties(itemType).Find(column.FieldName, false); if (p != null) return p.PropertyType; }
            return typeof(object);
        }

        /// <summary>Rebuilds the shown rows: filter (find text, CustomRowFilter), then sort.</summary>
        public override void RefreshData()
        {
            if (updateLevel > 0) return;
            var focused = FocusedRowHandle >= 0 && FocusedRowHandle < Rows.Count ? Rows[FocusedRowHandle] : -1;
            Rows = new List<int>();
            for (int i = 0; i < Source.Count; i++) if (RowVisible(i)) Rows.Add(i);
            SortRows();
            OnRowsRebuilt(focused);
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnRowsRebuilt(int focusedSourceIndex) { }
        private bool RowVisible(int sourceIndex)
        {
            if (CustomRowFilter != null)
            {
                var e = new RowFilterEventArgs(sourceIndex);
                CustomRowFilter(this, e);
                if (e.Handled) return e.Visible;
            }
            if (!string.IsNullOrEmpty(findText))
            {
                var words = findText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var texts = VisibleColumns.Select(c => GetDisplayTextBySource(sourceIndex, c)).ToList();
                return words.All(w => texts.Any(t => t != null && t.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0));
            }
            return true;
        }
        internal void ApplySort() { if (updateLevel == 0) { StartSorting?.Invoke(this, EventArgs.Empty); RefreshData(); EndSorting?.Invoke(this, EventArgs.Empty); } }
        private void SortRows()
        {
            var sorted = Columns.Cast<GridColumn>().Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            if (sorted.Count == 0) return;
            var comparer = Comparer<object>.Create((a, b) =>
            {
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
            });
            Rows.Sort((x, y) =>
            {
                foreach (var c in sorted)
                {
                    int r;
                    // asked only for the columns sorted the custom way (the others have no comparer behind the handler)
                    if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
                    {
                        var e = new CustomColumnSortEventArgs(c, GetValueBySource(x, c), GetValueBySource(y, c), x, y, c.SortOrder);
                        CustomColumnSort(this, e);
                        if (e.Handled) { r = e.Result; if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r; continue; }
                    }
                    r = c.SortMode == ColumnSortMode.DisplayText ? string.Compare(GetDisplayTextBySource(x, c), GetDisplayTextBySource(y, c), StringComparison.CurrentCulture) : comparer.Compare(GetValueBySource(x, c), GetValueBySource(y, c));
                    if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return x.CompareTo(y);
            });
        }

        // ---- values ----
        internal object GetValueBySource(int sourceIndex, GridColumn column)
        {
            if (sourceIndex < 0 || sourceIndex >= Source.Count || column == null) return null;
            var row = Source[sourceIndex];
            if (column.IsUnbound || (string.IsNullOrEmpty(column.FieldName) == false && CustomUnboundColumnData != null && !HasMember(row, column.FieldName)))
            {
                var e = new CustomColumnDataEventArgs(column, sourceIndex, null, true, row);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ListHelper.GetMemberValue(row, column.FieldName);
        }
        private static bool HasMember(object row, string member)
        {
            if (row is DataRowView rv) return rv.Row.Table.Columns.Contains(member);
            return row != null && TypeDescriptor.GetProperties(row).Find(member.Split('.')[0], true) != null;
        }
        internal string GetDisplayTextBySource(int sourceIndex, GridColumn column)
        {
            var value = GetValueBySource(sourceIndex, column);
            var edit = column.ColumnEdit;
            string text;
            if (edit != null && !(edit is RepositoryItemTextEdit && edit.GetType() == typeof(RepositoryItemTextEdit) && string.IsNullOrEmpty(edit.DisplayFormat.FormatString))) text = edit.GetDisplayText(!string.IsNullOrEmpty(column.DisplayFormat.FormatString) ? column.DisplayFormat : edit.DisplayFormat, value);
            else text = value == null ? "" : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, GetRowHandle(sourceIndex), sourceIndex);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetValueBySource(GetDataSourceRowIndex(rowHandle), column);
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = Columns.ColumnByFieldName(fieldName);
            if (c != null) return GetRowCellValue(rowHandle, c);
            return ListHelper.GetMemberValue(GetRow(rowHandle), fieldName);
        }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => GetDisplayTextBySource(GetDataSourceRowIndex(rowHandle), column);
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); return c == null ? Convert.ToString(GetRowCellValue(rowHandle, fieldName)) : GetRowCellDisplayText(rowHandle, c); }
        public object GetListSourceRowCellValue(int listSourceRow, GridColumn column) => GetValueBySource(listSourceRow, column);
        public object GetListSourceRowCellValue(int listSourceRow, string fieldName) => ListHelper.GetMemberValue(GetListSourceRow(listSourceRow), fieldName);
        public object GetListSourceRow(int listSourceRow) => listSourceRow >= 0 && listSourceRow < Source.Count ? Source[listSourceRow] : null;
        public virtual string GetFocusedDisplayText() => FocusedColumn == null ? "" : GetRowCellDisplayText(FocusedRowHandle, FocusedColumn);
        public object GetFocusedValue() => FocusedColumn == null ? null : GetRowCellValue(FocusedRowHandle, FocusedColumn);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        public bool SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var src = GetDataSourceRowIndex(rowHandle);
            if (src < 0 || column == null) return false;
            var row = Source[src];
            var old = GetValueBySource(src, column);
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (column.IsUnbound || (CustomUnboundColumnData != null && !HasMember(row, column.FieldName)))
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, src, value, false, row));
            else
            {
                updateLevel++;
                try { ListHelper.SetMemberValue(row, column.FieldName, value); } finally { updateLevel--; }
            }
            OnCellValueSet(rowHandle, column);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value, old));
            return true;
        }
        public bool SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName, ViewCore = this }, value);
        public bool SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public bool SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedValue(object value) { if (FocusedColumn != null) SetRowCellValue(FocusedRowHandle, FocusedColumn, value); }
        protected virtual void OnCellValueSet(int rowHandle, GridColumn column) { }

        // ---- rows ----
        public object GetRow(int rowHandle) { var i = GetDataSourceRowIndex(rowHandle); return i >= 0 && i < Source.Count ? Source[i] : null; }
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count ? Rows[rowHandle] : -1;
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);
        public int GetRowHandle(int dataSourceIndex) { var i = Rows.IndexOf(dataSourceIndex); return i < 0 ? GridControl.InvalidRowHandle : i; }
        public int GetVisibleRowHandle(int visibleIndex) => visibleIndex >= 0 && visibleIndex < Rows.Count ? visibleIndex : GridControl.InvalidRowHandle;
        public int GetVisibleIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public int GetNextVisibleRow(int visibleIndex) => visibleIndex + 1 < Rows.Count ? visibleIndex + 1 : GridControl.InvalidRowHandle;
        public int GetPrevVisibleRow(int visibleIndex) => visibleIndex - 1 >= 0 ? visibleIndex - 1 : GridControl.InvalidRowHandle;
        public int LocateByValue(string fieldName, object value) { for (int h = 0; h < Rows.Count; h++) if (ListHelper.ValuesEqual(GetRowCellValue(h, fieldName), value)) return h; return GridControl.InvalidRowHandle; }
        public int LocateByValue(int startRowHandle, GridColumn column, object value) { for (int h = Math.Max(0, startRowHandle); h < Rows.Count; h++) if (ListHelper.ValuesEqual(GetRowCellValue(h, column), value)) return h; return GridControl.InvalidRowHandle; }
        public int FindRow(object row) { var i = Source.IndexOf(row); return i < 0 ? GridControl.InvalidRowHandle : GetRowHandle(i); }
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;
        public bool IsLastRow => FocusedRowHandle == Rows.Count - 1;
        public bool IsFirstRow => FocusedRowHandle == 0;
        public bool IsLastVisibleRow => IsLastRow;
        public bool IsEmpty => Rows.Count == 0;
        public virtual int FocusedRowHandle { get; set; } = GridControl.InvalidRowHandle;
        public virtual GridColumn FocusedColumn { get; set; }
        public virtual void MoveNext() { if (FocusedRowHandle + 1 < RowCount) FocusedRowHandle++; }
        public virtual void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle--; }
        public virtual void MoveFirst() { if (RowCount > 0) FocusedRowHandle = 0; }
        public virtual void MoveLast() { if (RowCount > 0) FocusedRowHandle = RowCount - 1; }
        public virtual void MoveBy(int delta) { var h = FocusedRowHandle + delta; if (h >= 0 && h < RowCount) FocusedRowHandle = h; }
        public virtual void RefreshRow(int rowHandle) => Invalidate();
        public void InvalidateRow(int rowHandle) => Invalidate();
        public void InvalidateRowCell(int rowHandle, GridColumn column) => Invalidate();
        public void RefreshRowCell(int rowHandle, GridColumn column) => Invalidate();
        public virtual void DeleteRow(int rowHandle)
        {
            var i = GetDataSourceRowIndex(rowHandle);
            if (i < 0) return;
            if (Source is DataView dv) dv[i].Delete();
            else if (!Source.IsFixedSize && !Source.IsReadOnly) Source.RemoveAt(i);
            if (!(Source is IBindingList)) RefreshData();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(x => x)) DeleteRow(h); }
        public virtual void AddNewRow()
        {
            object row = null;
            if (Source is IBindingList bl && bl.AllowNew) row = bl.AddNew();
            else if (Source is DataView dv) row = dv.AddNew();
            RefreshData();
            var h = row == null ? GridControl.InvalidRowHandle : FindRow(row);
            if (h >= 0) { FocusedRowHandle = h; InitNewRow?.Invoke(this, new InitNewRowEventArgs(h)); }
        }

        // ---- selection (overridden by GridView) ----
        public virtual int[] GetSelectedRows() => IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
        public virtual void SelectRow(int rowHandle) { }
        public virtual void UnselectRow(int rowHandle) { }
        public virtual void SelectRange(int startRowHandle, int endRowHandle) { for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
        public virtual void SelectAll() { }
        public virtual void ClearSelection() { }
        public virtual bool IsRowSelected(int rowHandle) => rowHandle == FocusedRowHandle;
        public void SelectRows(int start, int end) => SelectRange(start, end);
        public bool IsMultiSelect => (this as GridView)?.OptionsSelection.MultiSelect ?? false;

        // ---- updates ----
        public override void BeginUpdate() => updateLevel++;
        public override void EndUpdate() { if (updateLevel > 0) updateLevel--; if (updateLevel == 0) { RebuildColumnsIfChanged(); RefreshData(); } }
        internal virtual void RebuildColumnsIfChanged() => RebuildColumns();
        public override void BeginDataUpdate() => BeginUpdate();
        public override void EndDataUpdate() => EndUpdate();
        public void BeginSort() => updateLevel++;
        public void EndSort() { if (updateLevel > 0) updateLevel--; if (updateLevel == 0) ApplySort(); }
        public void BeginSelection() { }
        public void EndSelection() { }
        public void CancelSelection() { }
        protected bool Updating => updateLevel > 0;
        internal virtual void ColumnsChanged() { }
        internal virtual void BestFitColumn(GridColumn c) { }
        public virtual void BestFitColumns() { }
        public void BestFitColumns(bool onlyVisible) => BestFitColumns();
        public GridColumn GetVisibleColumn(int index) { var v = VisibleColumns; return index >= 0 && index < v.Count ? v[index] : null; }
        public void SetColumnError(GridColumn column, string errorText) => SetColumnError(column, errorText, XtraEditors.DXErrorProvider.ErrorType.Default);
        public virtual void SetColumnError(GridColumn column, string errorText, XtraEditors.DXErrorProvider.ErrorType type) { }
        public string GetColumnError(GridColumn column) => "";
        public bool HasColumnErrors => false;
        public void ClearColumnErrors() { }
        public virtual BaseEdit ActiveEditor => null;
        public object EditingValue { get => editingValue; set => editingValue = value; }
        private object editingValue;
        public bool EditingValueModified => false;
        public void ShowFilterEditor(GridColumn c) { }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int h) { }
        public void CollapseGroupRow(int h) { }
        public void ExpandGroupRow(int h, bool expand, bool recursive) { }
        public bool GetRowExpanded(int rowHandle) => true;
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public void SetRowExpanded(int rowHandle, bool expanded, bool recursive) { }
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle) => groupRowHandle;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public int GetChildRowCount(int rowHandle) => 0;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        public int GetRowLevel(int rowHandle) => 0;
        public object GetGroupRowValue(int rowHandle) => null;
        public object GetGroupRowValue(int rowHandle, GridColumn column) => null;
        public string GetGroupRowDisplayText(int rowHandle) => "";
        public object GetGroupSummaryValue(int rowHandle, GridGroupSummaryItem item) => null;
        public string GetGroupSummaryText(int rowHandle) => "";
        public string GetGroupSummaryDisplayText(int rowHandle, GridGroupSummaryItem item) => "";
        public bool IsRowVisible(int rowHandle) => IsValidRowHandle(rowHandle);
        public RowVisibleState IsRowVisibleState(int rowHandle) => IsValidRowHandle(rowHandle) ? RowVisibleState.Visible : RowVisibleState.Hidden;
        public bool IsRowLoaded(int rowHandle) => true;
        public List<object> GetSelectedObjects() => GetSelectedRows().Select(GetRow).ToList();
        public override void ExportToXlsx(string path) => GridExport.Export(this, path, true);
        public override void ExportToXls(string path) => GridExport.Export(this, path, false);
        public override void ExportToCsv(string path) => GridExport.ExportCsv(this, path);
        public void ExportToText(string path) => GridExport.ExportCsv(this, path);
        public void ExportToRtf(string path) => GridExport.ExportCsv(this, path);
        public void ExportToHtml(string path) => GridExport.ExportHtml(this, path);
        public void ExportToHtml(string path, DevExpress.XtraPrinting.HtmlExportOptions options) => GridExport.ExportHtml(this, path);
        /// <summary>No PDF writer stands behind this replacement: PDF export reports that it is not available.</summary>
        public void ExportToPdf(string path, DevExpress.XtraPrinting.PdfExportOptions options) => throw new NotSupportedException("Экспорт в PDF недоступен");
        internal IEnumerable<int> ShownHandles => Enumerable.Range(0, Rows.Count);

        // ---- summaries ----
        internal object CalcSummary(GridSummaryItem item, GridColumn column)
        {
            if (item == null || item.SummaryType == SummaryItemType.None) return null;
            var col = !string.IsNullOrEmpty(item.FieldName) ? (Columns.ColumnByFieldName(item.FieldName) ?? column) : column;
            var values = Rows.Select(r => GetValueBySource(r, col)).ToList();
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: return Rows.Count;
                case SummaryItemType.Sum: return values.Where(v => v != null && v is IConvertible).Sum(v => { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } });
                case SummaryItemType.Average: { var n = values.Where(v => v != null && v is IConvertible).Select(v => { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } }).ToList(); return n.Count == 0 ? (object)null : n.Average(); }
                case SummaryItemType.Min: return values.Where(v => v != null).OrderBy(v => v).FirstOrDefault();
                case SummaryItemType.Max: return values.Where(v => v != null).OrderByDescending(v => v).FirstOrDefault();
                case SummaryItemType.Custom:
                    {
                        if (CustomSummaryCalculate == null) return null;
                        var start = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, item, CustomSummaryProcess.Start);
                        CustomSummaryCalculate(this, start);
                        object total = start.TotalValue;
                        foreach (var h in ShownHandles)
                        {
                            var e = new CustomSummaryEventArgs(h, GetRowCellValue(h, col), item, CustomSummaryProcess.Calculate) { TotalValue = total, Row = GetRow(h) };
                            CustomSummaryCalculate(this, e);
                            total = e.TotalValue;
                            if (e.TotalValueReady) break;
                        }
                        var fin = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, item, CustomSummaryProcess.Finalize) { TotalValue = total };
                        CustomSummaryCalculate(this, fin);
                        return fin.TotalValue;
                    }
            }
            return null;
        }
    }
    public enum RowVisibleState { Hidden, Visible, Partially }
    public class ViewFilterShim { public void Clear() { } public bool IsEmpty => true; }

    // ---- event args ----
    public class RowEventArgs : EventArgs { public RowEventArgs(int rowHandle) { RowHandle = rowHandle; } public int RowHandle { get; } }
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public class RowObjectEventArgs : RowEventArgs { public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; } public object Row { get; } }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
    public class InitNewRowEventArgs : RowEventArgs { public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value, object oldValue) : this(rowHandle, column, value) { OldValue = oldValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public object OldValue { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRow, object value, bool isGet, object row) { Column = column; ListSourceRowIndex = listSourceRow; Value = value; IsGetData = isGet; Row = row; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Row { get; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string text, int rowHandle, int listSourceRow) { Column = column; Value = value; DisplayText = text; RowHandle = rowHandle; ListSourceRowIndex = listSourceRow; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int RowHandle { get; }
        public int ListSourceRowIndex { get; }
        public int GroupRowHandle => GridControl.InvalidRowHandle;
        public bool IsForGroupRow => false;
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object v1, object v2, int r1, int r2, ColumnSortOrder order) { Column = column; Value1 = v1; Value2 = v2; ListSourceRowIndex1 = r1; ListSourceRowIndex2 = r2; SortOrder = order; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public ColumnSortOrder SortOrder { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
        public object RowObject1 { get; set; }
        public object RowObject2 { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; Visible = true; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowObjectChangedEventArgs : EventArgs { public FocusedRowObjectChangedEventArgs(int h, object row) { FocusedRowHandle = h; Row = row; } public int FocusedRowHandle { get; } public object Row { get; } }
    public delegate void FocusedRowObjectChangedEventHandler(object sender, FocusedRowObjectChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs { public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; } public GridColumn PrevFocusedColumn { get; } public GridColumn FocusedColumn { get; } }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class ValidateRowEventArgs : RowObjectEventArgs { public ValidateRowEventArgs(int h, object row) : base(h, row) { } public bool Valid { get; set; } = true; public string ErrorText { get; set; } }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class ExceptionEventArgs : EventArgs { public ExceptionEventArgs(string text, Exception ex) { ErrorText = text; Exception = ex; } public string ErrorText { get; set; } public Exception Exception { get; } public XtraEditors.Controls.ExceptionMode ExceptionMode { get; set; } public string WindowCaption { get; set; } }
    public class InvalidRowExceptionEventArgs : ExceptionEventArgs { public InvalidRowExceptionEventArgs(string text, int h, object row) : base(text, null) { RowHandle = h; Row = row; } public int RowHandle { get; } public object Row { get; } }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public class InvalidValueExceptionEventArgs : ExceptionEventArgs { public InvalidValueExceptionEventArgs(string text, object value) : base(text, null) { Value = value; } public object Value { get; } }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
    public class CustomRowCellEditEventArgs : EventArgs { public CustomRowCellEditEventArgs(int h, GridColumn c, RepositoryItem item) { RowHandle = h; Column = c; RepositoryItem = item; } public int RowHandle { get; } public GridColumn Column { get; } public RepositoryItem RepositoryItem { get; set; } }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class ColumnEventArgs : EventArgs { public ColumnEventArgs(GridColumn c) { Column = c; } public GridColumn Column { get; } }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object value, string text) : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public object Cell { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class CellToolTipInfo { public CellToolTipInfo(int rowHandle, GridColumn column, object obj) { RowHandle = rowHandle; Column = column; Object = obj; } public int RowHandle { get; } public GridColumn Column { get; } public object Object { get; } }
    public class BaseViewPainter { public BaseViewPainter(BaseView view) { View = view; } public BaseView View { get; } }
}
namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo { public BaseViewInfo(DevExpress.XtraGrid.Views.Base.BaseView view) { View = view; } public DevExpress.XtraGrid.Views.Base.BaseView View { get; } public bool IsReady => true; public System.Drawing.Rectangle Bounds { get; set; } public System.Drawing.Rectangle ClientBounds { get; set; } public virtual void Calc(System.Drawing.Graphics g, System.Drawing.Rectangle bounds) { Bounds = bounds; ClientBounds = bounds; } }
}
namespace DevExpress.XtraGrid.Views.Base.Handler
{
    public class BaseViewHandler { public BaseViewHandler(DevExpress.XtraGrid.Views.Base.BaseView view) { View = view; } public DevExpress.XtraGrid.Views.Base.BaseView View { get; } }
}
