// Stands in for DevExpress WinForms (DevExpress.XtraGrid option and appearance objects, enums, summaries, data
// enums of DevExpress.Data), written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum SelectionChangedAction { Add, Remove, Refresh }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process) { RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process; }
        public int RowHandle { get; set; }
        public object FieldValue { get; set; }
        public object Item { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public int GroupRowHandle { get; set; }
        public int GroupLevel { get; set; }
        public bool IsTotalSummary { get; set; } = true;
        public bool IsGroupSummary => !IsTotalSummary;
        public object Row { get; set; }
        public object GetValue(string fieldName) => ListHelper.GetMemberValue(Row, fieldName);
        /// <summary>
        /// In this stub GetGroupSummary ignores both arguments and always returns null, while
        /// DevExpress returns the computed summary value of the given group row for that summary
        /// item, so custom-summary code that reads other group summaries sees null here.
        /// </summary>
        public object GetGroupSummary(int groupRowHandle, object summaryItem) => null;
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class SubstituteFilterEventArgs : EventArgs { public object Filter { get; set; } }
}
namespace DevExpress.Data.Browsing { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Parse in this stub only stores the string, ignores the parameters and never checks syntax,
    /// whereas the DevExpress CriteriaOperator.Parse builds an operator tree, substitutes the
    /// parameters for the query's ? placeholders and throws on malformed criteria; ToString here
    /// gives back exactly the stored text rather than a regenerated, normalized criteria string.
    /// </summary>
    public class CriteriaOperator { public static CriteriaOperator Parse(string s, params object[] p) => new CriteriaOperator { Text = s }; public string Text { get; set; } public override string ToString() => Text; public static string ToString(CriteriaOperator c) => c?.Text; }
}
namespace DevExpress.Data.Helpers { public static class DxNamespacePlaceholder { } }
namespace DevExpress.Data.Linq.Helpers { public static class DxNamespacePlaceholder { } }

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(Data.SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public GridSummaryItem(Data.SummaryItemType type, string fieldName, string displayFormat, object tag) : this(type, fieldName, displayFormat) { Tag = tag; }
        public void SetSummary(Data.SummaryItemType type, string displayFormat) { SummaryType = type; DisplayFormat = displayFormat; }
        public Data.SummaryItemType SummaryType { get; set; } = Data.SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }
        /// <summary>
        /// This file never assigns SummaryValue, so it stays null unless something else sets it; in
        /// DevExpress the view computes it from the data for the summary type.
        /// </summary>
        public object SummaryValue { get; internal set; }
        public Columns.GridColumn ShowInColumn { get; set; }
        public string ShowInGroupColumnFooterName { get; set; }
        public string Mode { get; set; }
        public string GetDisplayText(object value, bool isExport = false)
        {
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(value);
            try { return string.Format(DisplayFormat, value); } catch (FormatException) { return Convert.ToString(value); }
        }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(Data.SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(Data.SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(Data.SummaryItemType type, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat, tag) { }
        /// <summary>
        /// Because SummaryValue is not computed in this stub, SummaryText formats null, which gives
        /// an empty string when DisplayFormat is empty, unlike DevExpress, where it shows the
        /// calculated total.
        /// </summary>
        public string SummaryText => GetDisplayText(SummaryValue);
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(Data.SummaryItemType type, string fieldName, Columns.GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public Columns.GridColumn ShowInGroupColumnFooter { get; set; }
        public IFormatProvider Format { get; set; }
    }
    public class GridSummaryItemCollection : CollectionBase, IEnumerable<GridSummaryItem>
    {
        public GridSummaryItem this[int i] => (GridSummaryItem)List[i];
        public int Add(GridSummaryItem i) => List.Add(i);
        public GridSummaryItem Add(Data.SummaryItemType type, string fieldName, string displayFormat) { var i = new GridSummaryItem(type, fieldName, displayFormat); List.Add(i); return i; }
        public GridGroupSummaryItem Add(Data.SummaryItemType type, string fieldName, Columns.GridColumn showIn, string displayFormat) { var i = new GridGroupSummaryItem(type, fieldName, showIn, displayFormat); List.Add(i); return i; }
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) List.Add(i); }
        public void Remove(GridSummaryItem i) => List.Remove(i);
        IEnumerator<GridSummaryItem> IEnumerable<GridSummaryItem>.GetEnumerator() { foreach (GridSummaryItem i in List) yield return i; }
        public new IEnumerator<GridSummaryItem> GetEnumerator() { foreach (GridSummaryItem x in InnerList) yield return x; }
    }
    /// <summary>
    /// The view argument is ignored here, while in DevExpress the group summary collection belongs
    /// to the view passed in.
    /// </summary>
    public class GridGroupSummaryItemCollection : GridSummaryItemCollection { public GridGroupSummaryItemCollection() { } public GridGroupSummaryItemCollection(object view) { } }
    public class GridColumnSummaryItemCollection : CollectionBase, IEnumerable<GridColumnSummaryItem>
    {
        public GridColumnSummaryItem this[int i] => (GridColumnSummaryItem)List[i];
        public int Add(GridColumnSummaryItem i) => List.Add(i);
        public GridColumnSummaryItem Add(Data.SummaryItemType type, string fieldName, string displayFormat) { var i = new GridColumnSummaryItem(type, fieldName, displayFormat); List.Add(i); return i; }
        public GridColumnSummaryItem Add(Data.SummaryItemType type) { var i = new GridColumnSummaryItem(type); List.Add(i); return i; }
        public void AddRange(GridColumnSummaryItem[] items) { foreach (var i in items) List.Add(i); }
        public void Remove(GridColumnSummaryItem i) => List.Remove(i);
        IEnumerator<GridColumnSummaryItem> IEnumerable<GridColumnSummaryItem>.GetEnumerator() { foreach (GridColumnSummaryItem i in List) yield return i; }
        public new IEnumerator<GridColumnSummaryItem> GetEnumerator() { foreach (GridColumnSummaryItem x in InnerList) yield return x; }
    }

    public class GridFormatRule : XtraEditors.FormatRuleBase { public Columns.GridColumn Column { get; set; } public Columns.GridColumn ColumnApplyTo { get; set; } public bool ApplyToRow { get; set; } }
    public class GridFormatRuleCollection : CollectionBase, IEnumerable<GridFormatRule>
    {
        public new IEnumerator<GridFormatRule> GetEnumerator() { foreach (GridFormatRule x in InnerList) yield return x; }
        public GridFormatRule this[int i] => (GridFormatRule)List[i];
        public int Add(GridFormatRule r) => List.Add(r);
        public void AddRange(GridFormatRule[] r) { foreach (var x in r) List.Add(x); }
    }

    public class StyleFormatCondition : StyleFormatConditionBase
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(XtraEditors.FormatCondition condition, Columns.GridColumn column, object tag, object val1) { Condition = condition; Column = column; Tag = tag; Value1 = val1; }
        public StyleFormatCondition(XtraEditors.FormatCondition condition, Columns.GridColumn column, object tag, object val1, object val2, bool applyToRow) : this(condition, column, tag, val1) { Value2 = val2; ApplyToRow = applyToRow; }
        public Columns.GridColumn Column { get; set; }
        public bool ApplyToRow { get; set; }
    }
    public class StyleFormatConditionBase { public XtraEditors.FormatCondition Condition { get; set; } public object Value1 { get; set; } public object Value2 { get; set; } public string Expression { get; set; } public object Tag { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public bool Enabled { get; set; } = true; }
    public class StyleFormatConditionCollection : CollectionBase
    {
        public StyleFormatCondition this[int i] => (StyleFormatCondition)List[i];
        public int Add(StyleFormatCondition c) => List.Add(c);
        public void AddRange(StyleFormatCondition[] c) { foreach (var x in c) List.Add(x); }
    }

    public class GridLevelNode
    {
        public GridLevelNode() { }
        public string RelationName { get; set; }
        public Views.Base.BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
        public bool HasChildren => Nodes.Count > 0;
    }
    public class GridLevelTree : GridLevelNode { }
    public class GridLevelNodeCollection : CollectionBase, IEnumerable<GridLevelNode>
    {
        IEnumerator<GridLevelNode> IEnumerable<GridLevelNode>.GetEnumerator() { foreach (GridLevelNode n in List) yield return n; }
        public GridLevelNode this[int i] => (GridLevelNode)List[i];
        public GridLevelNode this[string relationName] { get { foreach (GridLevelNode n in List) if (n.RelationName == relationName) return n; return null; } }
        public int Add(GridLevelNode n) => List.Add(n);
        public GridLevelNode Add(string relationName, Views.Base.BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; List.Add(n); return n; }
        public void AddRange(GridLevelNode[] n) { foreach (var x in n) List.Add(x); }
    }

    public class PaintExEventArgs : EventArgs
    {
        public PaintExEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle clip) { Cache = cache; ClipRectangle = clip; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public Rectangle ClipRectangle { get; }
    }
    public delegate void PaintExEventHandler(object sender, PaintExEventArgs e);

    public class ViewCollection : CollectionBase, IEnumerable<Views.Base.BaseView>
    {
        private readonly GridControl owner;
        internal ViewCollection(GridControl owner) { this.owner = owner; }
        public Views.Base.BaseView this[int i] => (Views.Base.BaseView)List[i];
        public int Add(Views.Base.BaseView v) { if (List.Contains(v)) return List.IndexOf(v); v.SetGridControl(owner); return List.Add(v); }
        public void AddRange(Views.Base.BaseView[] views) { foreach (var v in views) Add(v); }
        public void Remove(Views.Base.BaseView v) => List.Remove(v);
        public bool Contains(Views.Base.BaseView v) => List.Contains(v);
        IEnumerator<Views.Base.BaseView> IEnumerable<Views.Base.BaseView>.GetEnumerator() { foreach (Views.Base.BaseView v in List) yield return v; }
        public new IEnumerator<Views.Base.BaseView> GetEnumerator() { foreach (Views.Base.BaseView x in InnerList) yield return x; }
    }

    public class ControlNavigator : System.Windows.Forms.Control { public ControlNavigatorButtons Buttons { get; } = new ControlNavigatorButtons(); public string TextStringFormat { get; set; } }
    public class ControlNavigatorButtons { public NavigatorButton Append { get; } = new NavigatorButton(); public NavigatorButton Remove { get; } = new NavigatorButton(); public NavigatorButton Edit { get; } = new NavigatorButton(); public NavigatorButton EndEdit { get; } = new NavigatorButton(); public NavigatorButton CancelEdit { get; } = new NavigatorButton(); }
    public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; }

}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ColumnFilterPopupMode { Default, Classic, Excel }

    public class ViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Background { get; } = new AppearanceObject();
        public void Assign(ViewAppearances other) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GridMenuType { Column, Footer, Group, Row, User, Summary, AutoFilter }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum EditFormModifiedAction { Default, Save, Cancel, Nothing }
    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }
    public enum DetailMode { Default, Classic, Embedded }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupDrawMode { Default, Standard, Office2003, Office }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowHtmlDrawGroups { get; set; }
        public bool AnimationType { get; set; }
        /// <summary>
        /// BestFitMaxRowCount is a bool in this stub; in DevExpress it is an int that limits how
        /// many rows best fit examines.
        /// </summary>
        public bool BestFitMaxRowCount { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GroupDrawMode GroupDrawMode { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public int RowSeparatorHeight { get; set; }
        public string NewItemRowText { get; set; }
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool UseParentAutoScaleFactor { get; set; }
        public DefaultBoolean WaitAnimationOptions { get; set; }
        public bool ShowErrorPanel { get; set; }
    }
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorChangesSelectionNavigation { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
    }
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowPartialGroups { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool KeepGroupExpandedOnSorting { get; set; }
        public bool SmartVertScrollBar { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public GridEditingMode EditingMode { get; set; }
        public Base.ScrollVisibility ScrollVisibility { get; set; }
        public bool AllowSortAnimation { get; set; }
        public bool CacheValuesOnRowUpdating { get; set; }
        public bool AllowValidationErrors { get; set; }
    }
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowChangeColumnParent { get; set; }
        public bool AllowDrag { get; set; }
        public bool AllowDrop { get; set; }
        public bool AllowBandMoving { get; set; }
        public bool AllowBandResizing { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; }
        /// <summary>
        /// CustomizationFormSearchBoxVisible is an int here, while in DevExpress it is a bool.
        /// </summary>
        public int CustomizationFormSearchBoxVisible { get; set; }
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
        public bool ShowGroupSummaryEditorItem { get; set; }
        public bool ShowAddNewSummaryItem { get; set; }
        public bool ShowSplitItem { get; set; }
    }
    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
        public bool UseOfficePageNavigation { get; set; }
    }
    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AlwaysVisible { get; set; }
        public bool ClearFindOnClose { get; set; } = true;
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public int FindDelay { get; set; }
        public string FindFilterColumns { get; set; } = "*";
        public XtraEditors.FindMode FindMode { get; set; }
        public string FindNullPrompt { get; set; }
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool HighlightFindResults { get; set; } = true;
        public Data.Filtering.CriteriaOperator Condition { get; set; }
    }
    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DevExpress.Export.ClipboardMode ClipboardMode { get; set; }
        public DefaultBoolean CopyCollapsedData { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
        public DevExpress.Export.PasteMode PasteMode { get; set; }
        public DefaultBoolean AllowExcelFormat { get; set; }
        public DefaultBoolean AllowHtmlFormat { get; set; }
        public DefaultBoolean AllowRtfFormat { get; set; }
        public DefaultBoolean AllowTxtFormat { get; set; }
        public DefaultBoolean AllowCsvFormat { get; set; }
    }
    public class GridOptionsEditForm { public EditFormModifiedAction ActionOnModifiedRowChange { get; set; } public int FormCaptionFormat { get; set; } public DefaultBoolean ShowOnDoubleClick { get; set; } public DefaultBoolean ShowOnEnterKey { get; set; } public DefaultBoolean ShowOnF2Key { get; set; } }
    public class GridOptionsDetail { public bool AllowZoomDetail { get; set; } = true; public bool AutoZoomDetail { get; set; } public DetailMode DetailMode { get; set; } public bool ShowDetailTabs { get; set; } = true; public bool SmartDetailExpand { get; set; } = true; public bool EnableMasterViewMode { get; set; } = true; public bool AllowExpandEmptyDetails { get; set; } public bool SmartDetailHeight { get; set; } }
    public class GridOptionsFilter
    {
        public bool AllowAutoFilter { get; set; }
        public bool AllowAutoFilterConditionChange { get; set; }
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public Base.ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
        public DefaultBoolean ShowCustomFunctions { get; set; }
        public int FilterEditorView { get; set; }
    }
    public class GridOptionsLayout { public bool StoreAppearance { get; set; } public bool StoreFormatRules { get; set; } public bool StoreAllOptions { get; set; } public bool StoreDataSettings { get; set; } = true; public bool StoreVisualOptions { get; set; } = true; public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout(); }
    public class OptionsColumnLayout { public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } public bool StoreLayout { get; set; } = true; public bool AddNewColumns { get; set; } = true; public bool RemoveOldColumns { get; set; } = true; }
    public class GridOptionsPrint { public bool AllowMultilineHeaders { get; set; } public bool AutoWidth { get; set; } = true; public bool ExpandAllGroups { get; set; } = true; public bool PrintFooter { get; set; } = true; public bool PrintGroupFooter { get; set; } = true; public bool PrintHeader { get; set; } = true; public bool UsePrintStyles { get; set; } = true; public bool EnableAppearanceEvenRow { get; set; } public bool PrintDetails { get; set; } public bool PrintHorzLines { get; set; } = true; public bool PrintVertLines { get; set; } = true; public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject(); }
    public class GridOptionsHint { public bool ShowCellHints { get; set; } = true; public bool ShowColumnHeaderHints { get; set; } = true; public bool ShowFooterHints { get; set; } = true; }
    public class GridOptionsImageLoad { public bool AsyncLoad { get; set; } }
    public class GridOptionsScrollAnnotations { }
}

namespace DevExpress.Export
{
    public enum ClipboardMode { Default, Formatted, PlainText }
    public enum PasteMode { Default, None, Append, Update }
    public enum SheetAreaType { DataArea, Header, GroupHeader, GroupFooter, TotalFooter, AllArea }
    public enum ExportType { Default, DataAware, WYSIWYG }
    public class CustomizeCellEventArgs : EventArgs
    {
        public string ColumnFieldName { get; set; }
        public object Value { get; set; }
        public int RowHandle { get; set; }
        public SheetAreaType AreaType { get; set; }
        public bool Handled { get; set; }
        public XlFormattingObject Formatting { get; set; } = new XlFormattingObject();
        public object DataSourceRowIndex { get; set; }
    }
    public delegate void CustomizeCellEventHandler(CustomizeCellEventArgs e);
    /// <summary>Formatting of one exported cell.</summary>
    public class XlFormattingObject { public DevExpress.Utils.FormatType FormatType { get; set; } public string FormatString { get; set; } public XlCellFont Font { get; set; } = new XlCellFont(); }
    public class XlCellFont { public bool Bold { get; set; } public bool Italic { get; set; } public string Name { get; set; } }
    public static class ExportSettings { public static ExportType DefaultExportType { get; set; } }
}
