/*
 * Shows a list of records in a DevExpress grid whose columns are all unbound and are built by Init
 * from a column builder, with one ColumnWrapper per column. The wrappers are kept in a dictionary
 * keyed by the prefixed field name, and grid events look them up to get cell values, display text,
 * custom sorting, row filtering, totals, link actions and header drawing. The records sit in
 * sourceList, a BindingList bound as the grid's data source, and every source index from the grid
 * refers to it. Init must run before any item method, and it can run again to rebuild the columns,
 * while the initializationPending counter mutes column and find-filter notifications. Toolbar
 * buttons, context menus, the column chooser panel, column drag and drop, optional row reordering,
 * exports and saved layouts all act on the same gridView and columnWrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Windows.Forms;
using Costs.Controls.DXGrid;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Mirivex.Clr;
using Mirivex.Controls.Config;
using Mirivex.Controls.DXGrid.DXGridCustomization;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using MirivexClr = Mirivex.Clr.Maybe;
using Costs.Controls.Properties;
using DevExpress.XtraGrid.Localization;

namespace Mirivex.Controls.DXGrid
{
    /// <summary>
    /// Grid control that shows records from one source list in unbound columns built from a column
    /// builder. Cell values, display text, sorting, filtering and totals all come from a per-column
    /// wrapper, looked up by field name.
    /// </summary>
    public class DXGridView : XtraUserControl, ISerializableGrid, IConfigurable, IRestorableObject
    {
        /// <summary>
        /// Событие, сигнализирующее об изменении столбцов
        /// </summary>
        public event EventHandler ColumnsCustomizationChanged;

        /// <summary>
        /// Raised with the ids that idAccessor gives for the selected rows in multiselect mode, or
        /// for the focused row in single-select mode.
        /// </summary>
        [global::System.ObsoleteAttribute(@"Используйте факт смены отметки или фокуса + выбор отмеченного(ых) или фокусного элемента")]
        public event EventHandler<EntityIdSelectedEventArgs> SelectionChanged;
        /// <summary>
        /// Raised only when the double click lands on a row or a row cell. The grid view, not this
        /// control, is passed as sender.
        /// </summary>
        public event EventHandler<EventArgs> DoubleClicked;
        /// <summary>
        /// Raised once when a different row enters editing, from GridViewShownEditor through
        /// OnRowStartEdit.
        /// </summary>
        public event EventHandler RowEditStarted;
        /// <summary>
        /// Raised from ValidateRow while a row is in edit mode. Handlers fill Valid and ErrorText
        /// on the args, and both are copied into the grid's validation result.
        /// </summary>
        public event EventHandler<RowEditFinishing> EditFinishing;
        /// <summary>
        /// Raised when Esc, with no cell editor open, cancels the row being edited.
        /// </summary>
        public event EventHandler Canceled;
        /// <summary>
        /// Raised when the column chooser reports a visibility change, and when a hidden column is
        /// dropped onto the headers and so becomes visible.
        /// </summary>
        public event EventHandler ColumnVisibleChanged;
        
        /// <summary>
        /// Consulted by gridView_RowCellStyle only when no column colour accessor applies and
        /// CellStyle has no handlers. The Color it returns becomes the cell back colour.
        /// </summary>
        [Obsolete("Use CellStyle event instead")]
        public event DXGridViewRowColorEventHandler RowColor;
        /// <summary>
        /// Handlers receive the source item, whether its row is selected, the cell's field name and
        /// the live appearance object, which they change in place.
        /// </summary>
        public event DXGridViewCellStyleEventHandler CellStyle;
        /// <summary>
        /// Raised each time a wrapper reports that its filter has been turned on, before the header
        /// filter state is updated.
        /// </summary>
        public event EventHandler ColumnFilterApplied;
        /// <summary>
        /// Raised after the find panel filter is substituted, but only while the panel is visible
        /// and its text is not blank.
        /// </summary>
        public event EventHandler FindFilterApplied;
        /// <summary>
        /// Carries the new search text, or "" when the find filter is cleared.
        /// HandleFindFilterTextChanged raises it only when the text differs from the last one
        /// reported.
        /// </summary>
        public event ObjectHandler<string> FindFilterChanged;

        /// <summary>
        /// The empty default handler lets AddAction, AddCheckButton and AddLinkAction invoke it
        /// with the item caption and no null check.
        /// </summary>
        public event ObjectHandler<string> ToolBarItemClicked = (a, b) => { };

        /// <summary>
        /// Raised only when the columns button is pressed into its down state, not when it is
        /// released.
        /// </summary>
        public event EventHandler СтолбцыClicked = (a, b) => { };

        /// <summary>
        /// Receives a format tag such as "xlsx" or "pdf" after the matching export has run.
        /// </summary>
        public event ObjectHandler<string> ExportClicked = (a, b) => { };

        /// <summary>
        /// Width in pixels kept for the column chooser. The splitter is placed at the client width
        /// minus this value.
        /// </summary>
        private const int COLUMN_CHOOSER_WIDTH = 300;
        /// <summary>
        /// Backing field that records whether the five reorder handlers are attached.
        /// </summary>
        private bool allowRowsReorder;
        /// <summary>
        /// Value that AssignShowGroupPanel writes to the grid, either at once or once the handle
        /// exists.
        /// </summary>
        private bool delayedShowGroupPanelValue;
        
        /// <summary>
        /// The list bound as the grid's data source. It stays null until Init, and every index from
        /// GetDataSourceRowIndex and ListSourceRow indexes into it.
        /// </summary>
        private IList     sourceList;
        /// <summary>
        /// Set by Init to cast each row to the item type and call the caller's id function. The
        /// selection events use it to turn rows into ids.
        /// </summary>
        private Func<object, object> idAccessor;
        /// <summary>
        /// Handle of the row currently being edited, or null when no row edit is open. InEditMode
        /// and IsRowInEditMode read it.
        /// </summary>
        private int?      editingRow;
        /// <summary>
        /// Column hit by the last column context menu. The hide, group and ungroup menu actions act
        /// on it.
        /// </summary>
        private GridColumn columnUnderPopup;
        /// <summary>
        /// Set by Init to switch off the BindingList's change events. BeginUpdate calls it and
        /// EndUpdate calls the matching resume action.
        /// </summary>
        private Action      suspendBindingListEvents;
        private Action      resumeBindingListEvents;
        /// <summary>
        /// Created in the constructor over gridView. Every export menu item calls it.
        /// </summary>
        private Costs.Controls.GridViewExporter gridViewExporter;
        /// <summary>
        /// Cached state serializer, created on first use by the Serializer property.
        /// </summary>
        private DXGridStateSerializer serializer;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected so derived controls can reach the grid control and the view directly.
        /// </summary>
        protected MirivexDXGridControl gridControl;
        protected MirivexDXGridView gridView;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem GroupPanelShowSwitch;
        private Bar bar;
        private BarButtonItem ColumnsCustimizationShowItem;
        private SplitContainerControl splitContainer;
        /// <summary>
        /// Right-hand panel of the split container. Init gives it a new column provider each time
        /// it runs.
        /// </summary>
        private ColumnChooser columnChooser;
        private BarButtonItem exportToExcelButton;
        private BarButtonItem removeFiltersButton;
        private BarButtonItem searchButton;
        /// <summary>
        /// Ticks every 40 ms while enabled. It is enabled only when a hyperlink click queues a link
        /// action.
        /// </summary>
        private System.Windows.Forms.Timer timerForHtmlLink;
        private System.Windows.Forms.Panel bottomPanelControl;
        /// <summary>
        /// Shows the text from bottomLabelProvider, or the default shown-out-of-loaded count.
        /// </summary>
        private LabelControl labelControlFilteredAndAllCount;
        private PopupMenu popupMenuExport;
        private BarButtonItem barButtonItemExport2xlsx;
        private BarButtonItem barButtonItemExport2pdf;
        private BarButtonItem barButtonItemExport2rtf;
        private BarButtonItem barButtonItemExport2html;
        private BarButtonItem barButtonItemExport2txt;
        private BarButtonItem barButtonItemУбратьГруппировку;
        private PopupMenu popupMenuGrouppedColumn;
        private BarButtonItem barButtonItemСкрытьСтолбец;
        private BarButtonItem barButtonItemДобавитьВГруппировку;
        private PopupMenu popupMenuColumn;
        private BarButtonItem barButtonItemУсловноеФорматирование;
        private BarButtonItem barButtonItemXlsxPrint;
        private BarButtonItem barButtonItem2;
        private BarSubItem barSubItemОткрытьСохранить;
        private BarButtonItem barButtonItemSaveViewAs;
        private BarButtonItem barButtonItemOpenView;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private BarButtonItem barButtonItemCopySummary;
        private PopupMenu popupMenuSummary;
        /// <summary>
        /// Stays null until the MruRegKey setter assigns it. The save and open view actions receive
        /// it as it is.
        /// </summary>
        private DxGridViewMruManager mruManager;

        public DXGridView()
        {
            // InitializeComponent creates gridView and gridControl and subscribes most grid
            // handlers, so it must run before any of the wiring below.
            InitializeComponent();
            // The exporter is bound to this view instance and is used by all export buttons.
            gridViewExporter = new Costs.Controls.GridViewExporter(gridView);
            // On disposal the wrappers' FilterChanged subscriptions are removed.
            Disposed += OnDisposed;
            // Sorting reorders the rows under the focused handle, so the selection is recomputed
            // and reported again.
            gridView.EndSorting += (sender, args) => OnFocusedRowChanged();
            // OnEndGrouping hides the group panel once no column is grouped.
            gridView.EndGrouping += (sender, args) => OnEndGrouping();
            // Header height grows to fit captions that wrap.
            gridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            // Group rows get the same height as data rows, so grouping does not change the row
            // pitch.
            gridView.GroupRowHeight = gridView.RowHeight;
            // Moving, showing or hiding a column can change whether any visible column has totals,
            // so the footer is recalculated.
            gridView.ColumnPositionChanged += GridViewOnColumnPositionChanged;
            // SelectedElementsChanged fires on every grid selection change, apart from the
            // obsolete SelectionChanged, which goes through GridViewSelectionChanged.
            gridView.SelectionChanged += (s, a) => SelectedElementsChanged(this, EventArgs.Empty);
            // Used only by columns whose SortMode Init set to Custom.
            gridView.CustomColumnSort += GridView_CustomColumnSort;
            // Reports find-panel text changes and applies, unless Init or ApplyFromConfig is
            // running.
            gridView.SubstituteFilter += GridView_SubstituteFilter;
            // Drops are accepted only when they carry ColumnDragDropData, and the drag handlers
            // check for it.
            gridControl.AllowDrop = true;
            gridControl.DragOver += GridControlOnDragOver;
            // DragEnter shares the DragOver handler, so the insert marker appears as soon as a
            // column enters the grid.
            gridControl.DragEnter += GridControlOnDragOver;
            // Leaving the grid clears the insert marker.
            gridControl.DragLeave += GridControlOnDragLeave;
            // A drop moves the dragged column to the marked visible index.
            gridControl.DragDrop += GridControlOnDragDrop;
            // Width in pixels of the checkbox selector column.
            gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 50;
            // Checkbox row select makes the selector column "DX$CheckboxSelectorColumn" appear.
            // IsInnerDXColumn excludes it from custom drawing and display text.
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            // The bottom label counts rows that pass the filter, so it is refreshed after each
            // column filter change.
            gridView.ColumnFilterChanged += (s, a) => UpdateBottomPanel();
            // Item additions, removals and replacements raise SourceListChanged, which also
            // refreshes the label.
            SourceListChanged += (s, a) => UpdateBottomPanel();
            // Sets the first label text. Before Init it reads 0 loaded items.
            UpdateBottomPanel();
#pragma warning disable CS0612 // Тип или член устарел
            // The group panel starts hidden in the designer, so the first glyph is up2Icon.
            GroupPanelShowSwitch.Glyph = GroupPanelShowSwitchGlyph();
#pragma warning restore CS0612 // Тип или член устарел
            // A filter click in the chooser opens the wrapper filter at the chooser's width, not
            // at the column width.
            columnChooser.FilterClicked += ColumnChooser_FilterClicked;
            columnChooser.ColumnVisibleChanged += (_, __) => ColumnVisibleChanged?.Invoke(this, EventArgs.Empty);
            // A second cell style handler next to gridView_RowCellStyle from InitializeComponent.
            // It is added later, so it runs after that one, and its disabled colours override
            // colours the first handler set for disabled rows.
            gridView.RowCellStyle += GridView_RowCellStyle;
            // Applies the disabled style and GetBackColorFunc to whole rows.
            gridView.RowStyle += GridView_RowStyle;
            // Copies the total of the summary cell whose context menu is open.
            barButtonItemCopySummary.ItemClick += BarButtonItemCopySummary_ItemClick;
            // The custom find predicate can only reveal rows that are still visible and not yet
            // handled. When it returns true the row is forced visible and marked handled, so later
            // filters are skipped. A null or false result leaves the row as it is.
            gridView.CustomRowFilter += (s, e) =>
            {
                if (_customFindRowFilter == null || e.Handled || !e.Visible)
                    return;
                // ListSourceRow indexes the grid's data source list. Here that list is sourceList,
                // assigned in Init.
                var row = ((IList) ((GridView) s).DataSource)[e.ListSourceRow];
                // A null result from the predicate counts as false and leaves the row as it is.
                if (_customFindRowFilter(row).GetValueOrDefault())
                {
                    e.Visible = true;
                    e.Handled = true;
                }
            };
            // Keeps the chooser panel at COLUMN_CHOOSER_WIDTH whenever the control is resized
            // while the panel is open.
            Resize += (a, b) => AdjustColumnsPanelSize();
            // Hooks the column customization notifications last, after all other wiring.
            BindColumnCustomizationEvents();
        }

        /// <summary>
        /// Lets the user drag a data row to a new position in sourceList. Press, move, drag over,
        /// drop and paint handlers together do the move and draw the marker line.
        /// </summary>
        public bool AllowRowsReorder 
        { 
            get { return allowRowsReorder; }
            set
            {
                // Turning reordering off always unsubscribes, and removing a handler that was
                // never added is harmless. Turning it on only subscribes on a false-to-true
                // change, so handlers are never added twice.
                if (!value)
                {
                    gridView.MouseDown -= GridView_MouseDown_AllowRowsReorder;
                    gridView.MouseMove -= GridView_MouseMove_AllowRowsReorder;
                    gridControl.DragOver -= GridControl_DragOver_AllowRowsReorder;
                    gridControl.DragDrop -= GridControl_DragDrop_AllowRowsReorder;
                    gridControl.Paint  -= GridControl_Paint_AllowRowsReorder;
                }
                else if (!allowRowsReorder)
                {
                    gridView.MouseDown += GridView_MouseDown_AllowRowsReorder;
                    gridView.MouseMove += GridView_MouseMove_AllowRowsReorder;
                    gridControl.DragOver += GridControl_DragOver_AllowRowsReorder;
                    gridControl.DragDrop += GridControl_DragDrop_AllowRowsReorder;
                    gridControl.Paint  += GridControl_Paint_AllowRowsReorder;
                }
                
                // The field is written after the handler checks, so the false-to-true test above
                // sees the old value.
                allowRowsReorder = value;
            }
        }

        /// <summary>
        /// Gives callers the inner view to set grid options that this control does not wrap.
        /// </summary>
        public GridView GetGridView()
        {
            return gridView;
        }

        public void ShowLoadingPanel()
        {
            gridView.ShowLoadingPanel();
        }

        public void HideLoadingPanel()
        {
            gridView.HideLoadingPanel();
        }

        /// <summary>
        /// The top bar that AddAction, AddCheckButton and AddLinkAction append items to.
        /// </summary>
        public Bar ToolBar
        {
            get { return bar; }
        }

        /// <summary>
        /// The header drawing also reads this value and blanks the selector column caption when it
        /// is False.
        /// </summary>
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader 
        {
            get { return gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader; }
            set { gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = value; }
        }
        
        /// <summary>
        /// True while at least one column is grouped.
        /// </summary>
        public bool IsGrouped 
        { 
            get { return gridView.GroupedColumns.Count > 0; } 
        }

        /// <summary>
        /// Read once per instance when the control is built. Later theme changes are not picked up.
        /// </summary>
        private readonly Color disabledBackColor = ThemeHelper.GetDisabledBackColor();

        private readonly Color disabledForeColor = ThemeHelper.GetDisabledForeColor();
        
        /// <summary>
        /// The setter may be called before the control has a window handle, and then the value is
        /// applied when the handle is created.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ShowGroupPanel
        {
            get { return gridView.OptionsView.ShowGroupPanel; }
            set
            {
                // The check compares against the live option, not the pending value. Two set calls
                // made before the handle exists can each add a HandleCreated handler, and both
                // then apply the last stored value.
                if (ShowGroupPanel == value) return;
                delayedShowGroupPanelValue = value;
                if (IsHandleCreated)
                {
                    AssignShowGroupPanel();
                }
                else
                {
                    // Invoke needs a window handle, so applying the value waits until the handle
                    // exists.
                    HandleCreated += OnHandleCreated_AssignShowGroupPanel;
                }
            }
        }
        
        /// <summary>
        /// Removes itself after the first run, so a later re-created handle does not apply the
        /// value again.
        /// </summary>
        private void OnHandleCreated_AssignShowGroupPanel(object sender, EventArgs e)
        {
            AssignShowGroupPanel();
            HandleCreated -= OnHandleCreated_AssignShowGroupPanel;
        }
        
        /// <summary>
        /// Writes the pending value and swaps the toolbar glyph to match in the same step.
        /// </summary>
        private void AssignShowGroupPanel()
        {
            // Invoke marshals to the UI thread and blocks until done, so the setter can be called
            // from another thread once the handle exists.
            Invoke(new Action(() =>
            {
                gridView.OptionsView.ShowGroupPanel = delayedShowGroupPanelValue;
#pragma warning disable CS0612 // Тип или член устарел
                GroupPanelShowSwitch.Glyph = GroupPanelShowSwitchGlyph();
#pragma warning restore CS0612 // Тип или член устарел
            }));
        }

        /// <summary>
        /// Shows or hides the panel with the shown-out-of-loaded label. The getter reads the
        /// panel's live Visible state.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ShowBottomPanel
        {
            get { return bottomPanelControl.Visible; }
            set
            {
                // Unlike ShowGroupPanel, the pending value is stored before the equality check.
                // Any handler already waiting for the handle then applies the latest value.
                delayedShowBottomPanelValue = value;
                
                if (ShowBottomPanel == value) return;
                
                if (IsHandleCreated)
                {
                    AssignShowBottomPanel();
                }
                else
                {
                    HandleCreated += OnHandleCreated_AssignShowBottomPanel;
                }
            }
        }

        /// <summary>
        /// Removes itself after applying, like its group panel counterpart.
        /// </summary>
        private void OnHandleCreated_AssignShowBottomPanel(object sender, EventArgs eventArgs)
        {
            AssignShowBottomPanel();
            HandleCreated -= OnHandleCreated_AssignShowBottomPanel;
        }
        
        /// <summary>
        /// Runs through Invoke, so a call from another thread blocks until the UI thread has
        /// applied it.
        /// </summary>
        private void AssignShowBottomPanel()
        {
            Invoke(new Action(() =>
            {
                bottomPanelControl.Visible = delayedShowBottomPanelValue;
            }));
        }

        /// <summary>
        /// Pending visibility for the bottom panel, written on every set.
        /// </summary>
        private bool delayedShowBottomPanelValue;
        
        /// <summary>
        /// Keys are prefixed field names, as GetFieldName produces. Init replaces the whole
        /// dictionary, so handlers that run before Init find no wrapper and do nothing.
        /// </summary>
        private Dictionary<string, ColumnWrapper> columnWrappers =
            new Dictionary<string, ColumnWrapper>();

        /// <summary>
        /// Each per-column grid handler that Init adds registers its own unsubscribe action here.
        /// The next Init runs them all and empties the list.
        /// </summary>
        private readonly List<Action> initHandlerRemovers = new List<Action>();

        /// <summary>
        /// Created on first use and shared by every link column. Its OpenLink handler is added
        /// once.
        /// </summary>
        private RepositoryItemHyperLinkEditMultiselectClickable defaultLinkEdit;
        private RepositoryItemImageComboBox     defaultImageEdit;
        private RepositoryItemRichTextEdit      defaultHtmlEdit;
        /// <summary>
        /// Visible index where a dragged column would be inserted, or null when no column drag is
        /// over the headers. Set it only through DragOverVisibleColumnIndex so the headers get
        /// repainted.
        /// </summary>
        private int?                   dragOverVisibleColumnIndex;
        /// <summary>
        /// True between the public BeginDataUpdate and EndDataUpdate. While it is set,
        /// InnerSourceListChanged only records dataUpdated.
        /// </summary>
        private bool                            dataUpdating;
        /// <summary>
        /// Records that the source list changed during a bulk update, so EndDataUpdate raises one
        /// change event.
        /// </summary>
        private bool                            dataUpdated;
        /// <summary>
        /// A counter, not a flag, so calls that overlap stay muted until the last one ends.
        /// </summary>
        private int                             initializationPending;

        /// <summary>
        /// When set, its string replaces the default bottom label on every refresh.
        /// </summary>
        private Func<string> bottomLabelProvider;

        /// <summary>
        /// All grid columns, including the checkbox selector column that Init does not create.
        /// </summary>
        public GridColumnCollection Columns 
        { 
            get { return gridView.Columns; } 
        }
        
        public GridColumnReadOnlyCollection VisibleColumns 
        { 
            get { return gridView.VisibleColumns; } 
        }
        
        /// <summary>
        /// Replaces any earlier predicate. Only the assignment happens here, so the grid uses it on
        /// its next filter pass.
        /// </summary>
        public void SetCustomFindRowFilter(Func<object, bool?> filter)
        { _customFindRowFilter = filter; }

        public void ClearCustomFindRowFilter()
        { _customFindRowFilter = null; }
        
        /// <summary>
        /// Copies the total of the summary cell that the context menu was opened on.
        /// </summary>
        private void BarButtonItemCopySummary_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The hit info is null unless the last context menu was a summary menu with a value.
            if (_summaryMenuHitInfo == null) return;
            var value = _summaryMenuHitInfo.Column?.SummaryItem?.SummaryValue;
            if (value == null) return;
            // Only decimal totals get the culture-based formatting. Other values are copied with
            // their own ToString.
            if (value is decimal)
            {
                var result = (decimal) value;
                var numberFormatInfo = CultureInfo.CurrentUICulture.NumberFormat;
                // The total is copied with the current UI culture's decimal separator and minus
                // sign, and with no group separator, so it pastes as a plain number. For example,
                // 12345.5 becomes "12345.5" in place of a grouped form.
                Clipboard.SetDataObject(result.ToString("G", new NumberFormatInfo
                {
                    NumberDecimalSeparator = numberFormatInfo.NumberDecimalSeparator,
                    NegativeSign = numberFormatInfo.NegativeSign,
                    NumberDecimalDigits = 5,
                    NumberGroupSeparator = string.Empty
                }), true);
            }
            else
            {
                // Passing true keeps the copied text on the clipboard after the application exits.
                Clipboard.SetDataObject(value.ToString(), true);
            }
        }

        /// <summary>
        /// The chooser's column name is compared with the grid FieldName, so it must carry the
        /// prefixed name. With no match, null is passed and HandleFilterClick does nothing.
        /// </summary>
        private void ColumnChooser_FilterClicked(object sender, ObjectEventArgs<IColumnInfo> e)
        {
            HandleFilterClick(gridView.Columns.FirstOrDefault(x => x.FieldName == e.Value.Name), columnChooser.Width);
        }

        /// <summary>
        /// Returns null for a null column and for any column with no wrapper, such as the checkbox
        /// selector column.
        /// </summary>
        private ColumnWrapper GetColumnWrapperByGridColumn(GridColumn column)
        {
            if (column == null)
                return null;
            var fieldName = column.FieldName;
            if (!columnWrappers.ContainsKey(fieldName))
                return null;
            return columnWrappers[fieldName];
        }

        /// <summary>
        /// Fires only for columns in Custom sort mode. Setting Handled makes the grid use the
        /// wrapper's comparison result in place of its own.
        /// </summary>
        private void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs args)
        {
            var columnWrapper = GetColumnWrapperByGridColumn(args.Column);
            if (columnWrapper == null)
                return;
            args.Result = columnWrapper.Sort(args.Value1, args.Value2);
            args.Handled = true;
        }

        private void GridViewOnColumnPositionChanged(object o, EventArgs eventArgs)
        {
            // ShowFooter is on when at least one visible column has totals. Group footers follow
            // the same flag.
            if (columnWrappers == null)
                return;
            // A hidden aggregatable column does not keep the footer on. Init turns ShowFooter on
            // for any aggregatable column, and this recalculation can turn it off again.
            var showFooter = gridView.VisibleColumns.Any(x => columnWrappers.ContainsKey(x.FieldName) && columnWrappers[x.FieldName].Aggregatable);
            gridView.OptionsView.ShowFooter = showFooter;
            gridView.OptionsView.GroupFooterShowMode = showFooter 
                ? GroupFooterShowMode.VisibleAlways 
                : GroupFooterShowMode.Hidden;
        }
        
        /// <summary>
        /// Read once, when DefaultImageEdit is first created. Assigning new images later does not
        /// reach an editor that already exists.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((string)null)]
        public ImageCollection Images { get; set; }

        /// <summary>
        /// The shared link editor, created lazily and registered with the grid on first use.
        /// </summary>
        private RepositoryItemHyperLinkEditMultiselectClickable DefaultLinkEdit 
        { 
            get
            {
                if (defaultLinkEdit == null)
                {
                    defaultLinkEdit = new RepositoryItemHyperLinkEditMultiselectClickable();
                    // One click opens the link, with no need to enter the editor first.
                    defaultLinkEdit.SingleClick = true;
                    // Clicks on empty space in the cell, away from the link text, do not start the
                    // link.
                    defaultLinkEdit.StartLinkOnClickingEmptySpace = false;
                    defaultLinkEdit.OpenLink += (s, a) =>
                    {
                        a.Handled = true;
                        // The link action uses the focused column and row. It relies on the link
                        // editor being focused in the cell that was clicked.
                        var column = gridView.FocusedColumn.With(x => x.FieldName);
                        if (columnWrappers.ContainsKey(column))
                        {
                            columnWrappers[column].DoLinkAction(gridView.GetFocusedRow());
                        }
                    };
                    // Adding the item to RepositoryItems makes the grid control own it together
                    // with its other editors.
                    gridControl.RepositoryItems.Add(defaultLinkEdit);
                }
                return defaultLinkEdit;
            } 
        }

        /// <summary>
        /// The shared image editor that shows an image by its index value in image columns.
        /// </summary>
        private RepositoryItemImageComboBox DefaultImageEdit
        {
            get
            {
                if (defaultImageEdit == null)
                {
                    defaultImageEdit = new RepositoryItemImageComboBox();
                    defaultImageEdit.GlyphAlignment = HorzAlignment.Center;
                    defaultImageEdit.SmallImages = Images;
                    // Image cells are display only, so the combo never lets a value be picked.
                    defaultImageEdit.ReadOnly = true;
                    // One combo item is made per image index, from 0 to Count minus 1. With no
                    // Images set, the count is 0 and the list is empty.
                    defaultImageEdit.Items.AddRange(Enumerable.Range(0, Images.With(x => x.Images).WithStruct(x => x.Count) ?? 0)
                                                              .Select(i => new ImageComboBoxItem(i)).ToArray());
                    gridControl.RepositoryItems.Add(defaultImageEdit);
                }

                return defaultImageEdit;
            }
        }

        /// <summary>
        /// Read on each mouse move by the handler that DefaultHtmlEdit installs, so it has no
        /// effect until an HTML column exists.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool HotTrackHtmlCells { get; set; }

        /// <summary>
        /// The shared HTML editor. Creating it also turns on row auto height and installs the
        /// hyperlink and hot tracking handlers, all once.
        /// </summary>
        private RepositoryItemRichTextEdit DefaultHtmlEdit
        {
            get
            {
                if (defaultHtmlEdit == null)
                {
                    defaultHtmlEdit = new RepositoryItemRichTextEdit();
                    // Cell values are read and shown as HTML markup.
                    defaultHtmlEdit.DocumentFormat = DocumentFormat.Html;
                    // The editor is left editable so hyperlinks inside it react to clicks.
                    // ShowCaretInReadOnly does not matter here.
                    defaultHtmlEdit.ReadOnly = false;
                    defaultHtmlEdit.ShowCaretInReadOnly = false;
                    // Together with MaxHeight this lets each HTML row grow up to 700 pixels.
                    defaultHtmlEdit.AutoHeight = true;
                    defaultHtmlEdit.MaxHeight = 700;
                    // The vertical scrollbar is hidden, so content taller than the cap is cut off,
                    // not scrolled.
                    defaultHtmlEdit.OptionsVerticalScrollbar.Visibility = RichEditScrollbarVisibility.Hidden;
                    gridControl.RepositoryItems.Add(defaultHtmlEdit);
                    // HTML cells need row auto height so their content can grow, up to MaxHeight
                    // of 700.
                    gridView.OptionsView.RowAutoHeight = true;
                    // Added only when the editor is first created, so SetupHtmlEditor is
                    // subscribed once.
                    gridView.ShownEditor += SetupHtmlEditor;
                    
                    // Link actions are run from the timer tick, not inside the rich edit click
                    // handler. This lets the editor's event finish before the action runs. The
                    // timer turns itself off after the queue is drained.
                    timerForHtmlLink.Tick += (s, a) =>
                    {
                        timerForHtmlLink.Enabled = false;
                        
                        while (htmlLinkArgsQueue.Count > 0)
                        {
                            var args = htmlLinkArgsQueue.Dequeue();
                            // The column key was checked when the item was queued. The wrappers
                            // could be replaced by Init in between, and this indexer then throws.
                            columnWrappers[args.Column].DoHtmlLinkAction(args.Action, args.Obj);
                        }
                    };
                    
                    // When hot tracking is on, hovering over a rich text cell focuses it and opens
                    // its editor, so links can be clicked with one click.
                    this.gridView.MouseMove += (s, a) =>
                    {
                        if (!HotTrackHtmlCells) return;
                        var info = this.gridView.CalcHitInfo(a.Location);
                        if (!info.InRowCell) return;
                        if (!(info.Column.ColumnEdit is RepositoryItemRichTextEdit)) return;
                        this.gridView.FocusedColumn = info.Column;
                        this.gridView.FocusedRowHandle = info.RowHandle;
                        // Opens the editor as if the cell had been clicked, so the next real click
                        // reaches the link.
                        this.gridView.ShowEditorByMouse();
                    };
                }

                return defaultHtmlEdit;
            }
        }

        /// <summary>
        /// Runs for every editor the view shows and only acts when that editor is a RichTextEdit.
        /// </summary>
        private void SetupHtmlEditor(object sender, EventArgs e)
        {
            if (sender is ColumnView view)
            {
                if (view.ActiveEditor is RichTextEdit editor)
                {
                    // This assumes the rich text editor's first child control is the
                    // RichEditControl.
                    var control = (RichEditControl)editor.Controls[0];
                    // Modifier keys are set to None so links work on a plain click, with no Ctrl
                    // needed.
                    control.Options.Hyperlinks.ModifierKeys = Keys.None;
                    control.Options.Hyperlinks.ShowToolTip = false;
                    // Unsubscribing before subscribing keeps one handler per control, even though
                    // the editor is shown many times.
                    control.HyperlinkClick -= RichEditControlOnHyperlinkClick;
                    control.HyperlinkClick += RichEditControlOnHyperlinkClick;
                    // Clears any selection the editor opened with, so the first click is not
                    // treated as part of a selection.
                    control.DeselectAll();
                    // Focus goes to the inner control so it receives the next click on a link.
                    control.Focus();
                }
            }
        }

        /// <summary>
        /// Setting Handled stops the rich edit control's own navigation. The action is queued with
        /// the focused column and row and runs on the next timer tick.
        /// </summary>
        private void RichEditControlOnHyperlinkClick(object sender, DevExpress.XtraRichEdit.HyperlinkClickEventArgs args)
        {
            args.Handled = true;
            var column = gridView.FocusedColumn.With(x => x.FieldName);
            if (columnWrappers.ContainsKey(column))
            {
                htmlLinkArgsQueue.Enqueue(new HtmlLinkArgs
                {
                    Column = column,
                    Action = args.Hyperlink.With(x => x.NavigateUri),
                    Obj = gridView.GetFocusedRow()
                });
                // Starts the 40 ms timer. Several clicks before the tick are all drained in one
                // pass.
                timerForHtmlLink.Enabled = true;
            }
        }

        /// <summary>
        /// Always assign through this property, not the field, so the old and new marker positions
        /// are both repainted.
        /// </summary>
        private int? DragOverVisibleColumnIndex
        {
            get { return dragOverVisibleColumnIndex; }
            set
            {
                // The headers at both the old and the new index are invalidated, so the stale
                // marker is erased and the new one drawn.
                InvalidateDragOverColumns();
                dragOverVisibleColumnIndex = value;
                InvalidateDragOverColumns();
            }
        }

        /// <summary>
        /// Repaints the header at the marked index and the one before it. These are the two headers
        /// that carry the insert icons.
        /// </summary>
        private void InvalidateDragOverColumns()
        {
            if (DragOverVisibleColumnIndex.HasValue)
            {
                // An index equal to the visible column count means after the last column, and no
                // header has that index.
                if (DragOverVisibleColumnIndex < gridView.VisibleColumns.Count)
                    gridView.InvalidateColumnHeader(gridView.VisibleColumns[DragOverVisibleColumnIndex.Value]);
                // A marker at index i also draws on header i-1, as an "insert after" mark, so that
                // header is invalidated too.
                if (DragOverVisibleColumnIndex > 0)
                    gridView.InvalidateColumnHeader(gridView.VisibleColumns[DragOverVisibleColumnIndex.Value - 1]);
            }
        }
        
        /// <summary>
        /// Leaving the grid removes the marker, so no insert icon stays drawn.
        /// </summary>
        private void GridControlOnDragLeave(object sender, EventArgs eventArgs)
        {
            DragOverVisibleColumnIndex = null;
        }

        /// <summary>
        /// Moves the dragged column to the marked visible index and clears the marker.
        /// </summary>
        private void GridControlOnDragDrop(object sender, DragEventArgs dragEventArgs)
        {
            // The payload is recognised by its data type, not by a format name string.
            var marker = typeof(ColumnDragDropData);
            if (!dragEventArgs.Data.GetDataPresent(marker))
            {
                DragOverVisibleColumnIndex = null;
                dragEventArgs.Effect = DragDropEffects.None;
                return;
            }
            var fieldName = ((ColumnDragDropData)dragEventArgs.Data.GetData(marker)).FieldName;
            // The payload carries the prefixed field name. An unknown name ends the drop with no
            // change.
            var column = gridView.Columns.ColumnByFieldName(fieldName);
            if (column == null)
                return;
            // Read before the move, since setting VisibleIndex on a hidden column makes it
            // visible.
            var wasVisible = column.Visible;
            // Drop index null means the end. A column that was hidden becomes visible at that
            // position.
            column.VisibleIndex = DragOverVisibleColumnIndex ?? gridView.VisibleColumns.Count;
            // Cleared after the move so the insert icons are repainted away.
            DragOverVisibleColumnIndex = null;
            if (!wasVisible)
                ColumnVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// DragEnter and DragOver both land here, and only drags with ColumnDragDropData are
        /// accepted.
        /// </summary>
        private void GridControlOnDragOver(object sender, DragEventArgs dragEventArgs)
        {
            var marker = typeof(ColumnDragDropData);
            if (!dragEventArgs.Data.GetDataPresent(marker))
            {
                DragOverVisibleColumnIndex = null;
                dragEventArgs.Effect = DragDropEffects.None;
                return;
            }
            // Drag coordinates are in screen space and hit testing needs client space.
            Point clientPoint = gridControl.PointToClient(new Point(dragEventArgs.X, dragEventArgs.Y));
            GridHitInfo hi = gridView.CalcHitInfo(clientPoint);
            if (hi.InColumn)
            {
                dragEventArgs.Effect = dragEventArgs.AllowedEffect;
                // Hovering a header marks that header's index, and the drop then puts the column
                // in its place, pushing it right. Hovering the third visible header gives index 2.
                DragOverVisibleColumnIndex = hi.Column.VisibleIndex;
            }
            else if (hi.InColumnPanel)
            {
                dragEventArgs.Effect = dragEventArgs.AllowedEffect;
                // Dropping on empty header space appends after the last visible column.
                DragOverVisibleColumnIndex = gridView.VisibleColumns.Count;
            }
            else
            {
                dragEventArgs.Effect = DragDropEffects.None;
                DragOverVisibleColumnIndex = null;
            }
        }        
        
        /// <summary>
        /// Safe to call before Init, since the null check skips the clear. The change event is
        /// raised either way, and any open row edit is forgotten.
        /// </summary>
        public void ClearItems()
        {
            editingRow = null;
            sourceList?.Clear();
            InnerSourceListChanged();
        }

        /// <summary>
        /// Private event. The constructor subscribes UpdateBottomPanel to it.
        /// </summary>
        private event EventHandler SourceListChanged;

        /// <summary>
        /// Records every change in dataUpdated, even when no handler is attached, so EndDataUpdate
        /// knows a change happened.
        /// </summary>
        private void InnerSourceListChanged()
        {
            dataUpdated = true;
            // While a bulk update is open, only dataUpdated is recorded. EndDataUpdate raises the
            // event once at the end.
            if (SourceListChanged == null || dataUpdating)
                return;
            SourceListChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The BindingList tells the grid about the new row itself. This call only adds the bottom
        /// panel notification.
        /// </summary>
        public void AddItem<T>(T item)
        {
            InnerAddItem(item);
            InnerSourceListChanged();
        }

        /// <summary>
        /// Replaces every item in one bulk step, with list events muted, so the grid reloads once
        /// instead of once per item.
        /// </summary>
        public void SetItems(IEnumerable items)
        {
            BeginUpdate();
            try
            {
                // This throws if Init has not run, since sourceList is still null until then.
                sourceList.Clear();
                // The items are added in the order given, and that order becomes the source index
                // order.
                foreach (var item in items)
                {
                    sourceList.Add(item);
                }
            }
            finally
            {
                EndUpdate();
            }

            // Raised after EndUpdate, so subscribers see the reloaded grid. Inside a public
            // BeginDataUpdate block it only sets dataUpdated.
            InnerSourceListChanged();
        }

        /// <summary>
        /// Must be paired with EndUpdate. SetItems calls EndUpdate from finally so the grid never
        /// stays locked.
        /// </summary>
        private void BeginUpdate()
        {
            gridView.BeginDataUpdate();
            // List change events are muted during the bulk fill, and the grid reloads once when
            // EndUpdate runs.
            suspendBindingListEvents?.Invoke();
        }

        /// <summary>
        /// Reverses BeginUpdate in the opposite order.
        /// </summary>
        private void EndUpdate()
        {
            // Events are resumed before EndDataUpdate, so the grid reloads with the list reporting
            // again.
            resumeBindingListEvents?.Invoke();
            gridView.EndDataUpdate();
        }

        /// <summary>
        /// Adds without any change notification. AddItem and AddItems raise it once after their own
        /// adds.
        /// </summary>
        private void InnerAddItem<T>(T item)
        {
            sourceList.Add(item);
        }

        /// <summary>
        /// The index is a source list index, not a row handle. The old item is cast to T, so a
        /// stored item of another type makes the cast throw.
        /// </summary>
        public T ReplaceItem<T>(int index, T item)
        {
            var oldItem = (T)sourceList[index];
            sourceList[index] = item;
            InnerSourceListChanged();
            return oldItem;
        }

        /// <summary>
        /// Source list index, not a visible position. The cast throws if the stored item is not a
        /// T.
        /// </summary>
        public T GetItem<T>(int index)
        {
            return (T)sourceList[index];
        }

        /// <summary>
        /// Removes the item and moves focus off it first when it is the focused row, all inside one
        /// data update.
        /// </summary>
        public void RemoveItem<T>(T item)
        {
            gridView.BeginDataUpdate();
            // Compared by reference below, so an equal but different object does not count as
            // focused.
            var focusedRow = gridView.GetFocusedRow();
            if (ReferenceEquals(item, focusedRow))
            {
                var handle = gridView.FocusedRowHandle;
                var visibleIndex = gridView.GetVisibleIndex(handle);

                // GetNextVisibleRow and GetPrevVisibleRow return int.MinValue when there is no
                // such row. Focus moves to the next row, or to the previous one for the last row,
                // before the focused item is removed.
                var nextVisibleRow = gridView.GetNextVisibleRow(visibleIndex);
                if (nextVisibleRow == int.MinValue)
                    nextVisibleRow = gridView.GetPrevVisibleRow(visibleIndex);

                if (nextVisibleRow != int.MinValue)
                {
                    var nextHandle = gridView.GetVisibleRowHandle(nextVisibleRow);
                    if (nextHandle != int.MinValue)
                        gridView.FocusedRowHandle = nextHandle;
                }
            }

            // Remove on an IList uses Equals. The focus move above uses reference identity.
            sourceList.Remove(item);
            // Closes the data update before the change event, so the bottom label counts the row
            // set after the removal.
            gridView.EndDataUpdate();
            InnerSourceListChanged();
        }

        /// <summary>
        /// A null sequence does nothing and raises nothing. An empty one still raises one change
        /// event.
        /// </summary>
        public void AddItems<T>(IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    InnerAddItem(item);
                }
                InnerSourceListChanged();
            }
        }

        /// <summary>
        /// Opens a bulk update that defers SourceListChanged. The flag is a bool, so calls do not
        /// nest, and the first EndDataUpdate ends the deferral.
        /// </summary>
        public void BeginDataUpdate()
        {
            dataUpdating = true;
            dataUpdated = false;
            gridView.BeginDataUpdate();
        }

        /// <summary>
        /// The grid update is closed before the flag is cleared, and the deferred event is raised
        /// once only if something changed.
        /// </summary>
        public void EndDataUpdate()
        {
            gridView.EndDataUpdate();
            dataUpdating = false;
            if (dataUpdated)
                InnerSourceListChanged();
        }

        /// <summary>
        /// Makes the grid re-read every unbound value and rerun filtering and sorting.
        /// </summary>
        public void RefreshData()
        {
            gridView.RefreshData();
        }

        /// <summary>
        /// Refreshes only the rows whose items the filter returns true for. A null or false result
        /// skips the item, and each match costs one row-handle lookup.
        /// </summary>
        public void RefreshData(Func<object, bool?> filter)
        {
            for (var i = 0; i < sourceList.Count; i++)
            {
                if (filter(sourceList[i]) == true)
                {
                    // GetRowHandle takes a source index, and the row is only refreshed if that row
                    // is currently in the view.
                    var rowHandle = gridView.GetRowHandle(i);
                    if (gridView.IsValidRowHandle(rowHandle))
                        gridView.RefreshRow(rowHandle);
                }
            }
        }

        /// <summary>
        /// Returns a new list in source order, not display order, including rows hidden by filters.
        /// </summary>
        public IList<T> GetItems<T>()
        {
            return sourceList.Cast<T>().ToList();
        }

        /// <summary>
        /// Returns 0 before Init, when sourceList is still null.
        /// </summary>
        public int ItemsCount { get { return sourceList.WithStruct(x => x.Count).GetValueOrDefault(); } }

        /// <summary>
        /// Keyed by the row object through its Equals and GetHashCode. gridView_RowCellStyle reads
        /// it last, only when no earlier colour rule applied.
        /// </summary>
        public Dictionary<object, Color> innerColors = new Dictionary<object, Color>();

        /// <summary>
        /// Only stores the colour, with no repaint. The colour shows when the row's cells are
        /// styled again.
        /// </summary>
        public void SetColor(object obj, Color color)
        {
            innerColors[obj] = color;
        }

        /// <summary>
        /// Removes every colour set through SetColor, also without repainting.
        /// </summary>
        public void ClearUserColors()
        {
            innerColors.Clear();
        }

        /// <summary>
        /// Shows or hides the export dropdown button, Always for true and Never for false.
        /// </summary>
        public bool ExportToExcelEnabled
        {
            get { return exportToExcelButton.Visibility == BarItemVisibility.Always; }
            set { exportToExcelButton.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
        }
        
        /// <summary>
        /// Shows or hides the conditional formatting button in the same way.
        /// </summary>
        public bool УсловноеФорматированиеVisible
        {
            get { return barButtonItemУсловноеФорматирование.Visibility == BarItemVisibility.Always; }
            set { barButtonItemУсловноеФорматирование.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
        }

        /// <summary>
        /// Gets or sets focus by source list index.
        /// </summary>
        public int? FocusedRowSourceIndex
        {
            get
            {
                int rowHandle = gridView.FocusedRowHandle;
                // Group rows and invalid handles are not data rows, so null is returned for them.
                if (!gridView.IsDataRow(rowHandle))
                    return null;

                // The returned value is an index into the source list, not a visible position. It
                // stays stable when the grid is sorted or grouped.
                return gridView.GetDataSourceRowIndex(rowHandle);
            }
            set
            {
                if (!value.HasValue)
                    return;

                int sourceIndex = value.Value;
                // Converts the source index to the handle of its row in the current view.
                int rowHandle = gridView.GetRowHandle(sourceIndex);

                // If no visible row has this source index, focus is left unchanged.
                if (gridView.IsValidRowHandle(rowHandle))
                    gridView.FocusedRowHandle = rowHandle;
            }
        }

        /// <summary>
        /// Marks matching items as disabled. Disabled rows get the disabled colours, and
        /// GridViewSelectionChanged reverts any change to their selection.
        /// </summary>
        public void SetDisabledItems<T>(Func<T, bool> func)
        {
            // Disabled rows are matched by Equals against source items, and this list is rebuilt
            // from scratch on each call.
            disabledRowValues.Clear();
            // The cast throws if the source list holds an item that is not a T.
            var items = sourceList.Cast<T>();
            foreach (var item in items)
            {
                if (func(item))
                    disabledRowValues.Add(item);
            }
            // Repaints the rows of all source items, so rows that stopped being disabled lose the
            // style too.
            RefreshRows();
        }

        /// <summary>
        /// A list searched linearly, so each row and cell style event scans every disabled item.
        /// </summary>
        private List<Object> disabledRowValues = new List<Object>();

        /// <summary>
        /// Paints disabled cells. It runs after gridView_RowCellStyle, so its colours win for
        /// disabled rows.
        /// </summary>
        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // GetSourceValue returns null for group rows. Contains(null) would then match a
            // disabled null item.
            if (disabledRowValues.Contains(GetSourceValue(e.RowHandle)))
            {
                SetDisabledStyle(e.Appearance);
            }
        }

        /// <summary>
        /// Row-level styling. Cell-level handlers can still change single cells over it.
        /// </summary>
        private void GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // This local shadows the gridView field, and both refer to the same view when the
            // event comes from this control.
            var gridView = (GridView) sender;
            if (disabledRowValues.Contains(GetSourceValue(e.RowHandle)))
            {
                SetDisabledStyle(e.Appearance);
            }

            if (gridView.IsDataRow(e.RowHandle))
            {
                var item = gridView.GetRow(e.RowHandle);
                var backColor = GetBackColor(item);
                // GetBackColorFunc runs after the disabled style, so its colour overrides the
                // disabled back colour.
                if (backColor.HasValue)
                {
                    e.Appearance.BackColor = backColor.Value;
                }
            }
        }

        /// <summary>
        /// Returns null when no function is set, and the row then keeps its colour.
        /// </summary>
        private Color? GetBackColor(object row)
        {
            return GetBackColorFunc?.Invoke(row);
        }

        /// <summary>
        /// Public field. A null result from the function leaves the row colour unchanged.
        /// </summary>
        public Func<object, Color?> GetBackColorFunc;
        
        /// <summary>
        /// Sets both back and fore colours, so disabled rows read as greyed out.
        /// </summary>
        private void SetDisabledStyle(AppearanceObject appearance)
        {
            appearance.BackColor = disabledBackColor;
            appearance.ForeColor = disabledForeColor;
        }

        /// <summary>
        /// Scans visible rows once per source item, so the cost is the item count times the row
        /// count. Items with no visible row are skipped.
        /// </summary>
        private void RefreshRows()
        {
            foreach (var item in sourceList)
            {
                int? handle = GetRowHandle(item);
                if (handle != null)
                    gridView.RefreshRow((int)handle);
            }
        }

        /// <summary>
        /// Selects the rows of matching items that are visible. Rows already selected stay
        /// selected, and nothing is unselected.
        /// </summary>
        public void SetCheckedItems<T>(Func<T, bool> func)
        {
            var items = sourceList.Cast<T>();
            foreach (var item in items)
            {
                if (func(item) && GetRowHandle(item) is int handle)
                    gridView.SelectRow(handle);
            }
        }

        /// <summary>
        /// Selected items in the order GetSelectedRows returns them, with group rows left out.
        /// </summary>
        public List<T> GetSelectedItems<T>()
        {
            return GetSelectedItemsSourceIndexes().Select(sourceIndex => sourceList[sourceIndex])
                                                  .Cast<T>().ToList();
        }

        /// <summary>
        /// Group rows in the selection are dropped, so only data row source indexes remain.
        /// </summary>
        public List<int> GetSelectedItemsSourceIndexes()
        {
            return gridView.GetSelectedRows()
                           .Where((rowHandle) => gridView.IsDataRow(rowHandle))
                           .Select((rowHandle) => gridView.GetDataSourceRowIndex(rowHandle)).ToList();
        }

        /// <summary>
        /// Each index in the range is used as a row handle and kept only if it is a data row.
        /// </summary>
        public List<T> GetFilteredItems<T>()
        {
            // RowCount covers visible rows only, so only filtered-in items are returned, in
            // display order.
            return Enumerable.Range(0, gridView.RowCount)
                             .Where(rowHandle => gridView.IsDataRow(rowHandle))
                             .Select(rowHandle => (T) sourceList[gridView.GetDataSourceRowIndex(rowHandle)])
                             .ToList();
        }
        
        /// <summary>
        /// Single-select mode always returns an empty list, even when a row is focused.
        /// </summary>
        public List<T> GetCheckedItems<T>()
        {
            return Multiselect
                        ? GetSelectedItems<T>()
                        : new List<T>();
        }

        /// <summary>
        /// Switching mode with no change in value leaves the selection alone.
        /// </summary>
        public bool Multiselect
        {
            get { return gridView.OptionsSelection.MultiSelect; }
            set
            {
                if (Multiselect == value)
                    return;
                // The selection is cleared before switching modes, so no rows from the previous
                // mode stay selected.
                gridView.ClearSelection();
                gridView.OptionsSelection.MultiSelect = value;
            }
        }
        
        /// <summary>
        /// Toggles the row indicator column on the left of the rows.
        /// </summary>
        public bool ShowIndicator
        {
            get { return gridView.OptionsView.ShowIndicator; }
            set
            {
                gridView.OptionsView.ShowIndicator = value;
            }
        }
        
        /// <summary>
        /// Style of the focus rectangle drawn around the focused row or cell.
        /// </summary>
        public DrawFocusRectStyle DrawFocusRectStyle
        {
            get { return gridView.FocusRectStyle; }
            set
            {
                gridView.FocusRectStyle = value;
            }
        }

        /// <summary>
        /// Rebuilds every column from columnBuilder and binds the source list, keeping existing
        /// rows when the item type matches and clearRows is false. It must run before the item
        /// methods and may run again. For example, a second call with the same T keeps the loaded
        /// items but replaces all columns, wrappers and summaries.
        /// </summary>
        public void Init<T>(ColumnBuilder<T> columnBuilder, Func<T, object> idAccessor,
                            bool multiselect = false, bool clearRows = false, bool showIndicator = false)
        {
            try
            {
                // While this counter is non-zero, FireColumnsChanged and SubstituteFilter handling
                // are suppressed. The matching decrement in finally keeps a thrown exception from
                // leaving events muted for good.
                initializationPending++;
                // The caller's function is wrapped with a cast to T, so the selection events can
                // pass plain objects.
                this.idAccessor = o => idAccessor((T) o);
                // The old wrappers lose their FilterChanged link before the dictionary is
                // replaced.
                DisposeWrappers();
                // Removes the per-column mouse and cell editor handlers that the previous Init
                // added.
                foreach (var removeHandler in initHandlerRemovers)
                    removeHandler();
                initHandlerRemovers.Clear();
                // A fresh dictionary, so closures over the old one, such as the previous chooser
                // provider, no longer see new wrappers.
                columnWrappers = new Dictionary<string, ColumnWrapper>();
                // Stays null when a new list is made. Otherwise it holds the kept rows until they
                // are reattached.
                IList rows = null;
                // A new BindingList is made when there is no list yet, when the item type changes,
                // or when clearRows is set. Otherwise the existing rows are kept, and the grid is
                // detached from them while the columns are rebuilt, then reattached below.
                if (sourceList == null || sourceList.GetType() != typeof(BindingList<T>) || clearRows)
                {
                    sourceList = new BindingList<T>();
                    // The closure captures this exact list. Once Init replaces sourceList, the old
                    // delegates see a different list, null themselves out and do nothing, so a
                    // stale list is never toggled.
                    var l = sourceList;
                    suspendBindingListEvents = () =>
                    {
                        if (!ReferenceEquals(l, sourceList))
                        {
                            suspendBindingListEvents = null;
                            return;
                        }

                        ((BindingList<T>) l).RaiseListChangedEvents = false;
                    };
                    resumeBindingListEvents = () =>
                    {
                        if (!ReferenceEquals(l, sourceList))
                        {
                            resumeBindingListEvents = null;
                            return;
                        }

                        ((BindingList<T>) l).RaiseListChangedEvents = true;
                    };
                    // Binding the new, empty list makes the grid drop the rows of any earlier
                    // list.
                    gridControl.DataSource = sourceList;
                }
                else if (sourceList != null)
                {
                    rows = sourceList;
                    // Detaching the data source stops the grid from asking for unbound values
                    // while columns are cleared and re-added.
                    gridControl.DataSource = null;
                }
                // Setting Multiselect clears the selection when the mode changes.
                Multiselect = multiselect;
                // Removing all columns also drops their grouping, sorting and filters, and the
                // builder settings below set them again.
                gridView.Columns.Clear();
                // Group summaries are rebuilt below: one custom total per aggregatable column and
                // one count item.
                gridView.GroupSummary.Clear();
                columnWrappers.Clear();
                foreach (var column in columnBuilder.Columns)
                {
                    // Each wrapper wraps one builder column and provides its value, text, sort,
                    // filter and totals behaviour.
                    var columnWrapper = new ColumnWrapper(column);
                    // The grid field is unbound. Values come from CustomUnboundColumnData, so
                    // UnboundType below must match the cell type for sorting and totals to work.
                    var gridColumn = gridView.Columns.AddField(GetFieldName(columnWrapper.ColumnName));
                    // Name keeps the plain column name, while FieldName has the prefix. Link
                    // handlers and hidden captions compare against Name.
                    gridColumn.Name = columnWrapper.ColumnName;
                    gridColumn.Caption = columnWrapper.Caption;
                    gridColumn.Width = column.Width;
                    gridColumn.Visible = columnWrapper.IsVisible;
                    gridColumn.AppearanceCell.TextOptions.HAlignment = columnWrapper.Alignment.ToDxHorzAlignment();
                    gridColumn.Fixed = columnWrapper.Placement.ToDxFixedStyle();
                    // Tab skips read-only columns. AllowForEdit turns TabStop on for editable
                    // ones.
                    gridColumn.OptionsColumn.TabStop = false;
                    

                    // Both the plain and the nullable form map to the same unbound type. Any other
                    // type, such as long or string, is typed as Object.
                    if (column.CellType == typeof(decimal) || column.CellType == typeof(decimal?))
                    {
                        gridColumn.UnboundType = UnboundColumnType.Decimal;
                    }
                    else if (column.CellType == typeof(int) || column.CellType == typeof(int?))
                    {
                        gridColumn.UnboundType = UnboundColumnType.Integer;
                    }
                    else if (column.CellType == typeof(DateTime) || column.CellType == typeof(DateTime?))
                    {
                        gridColumn.UnboundType = UnboundColumnType.DateTime;
                    }
                    else
                    {
                        gridColumn.UnboundType = UnboundColumnType.Object;
                    }
                    
                    // Columns start read-only. AllowEdit is still set so in-place controls, such
                    // as links, can open an editor, and Decimal and String lift ReadOnly for
                    // editable columns.
                    gridColumn.OptionsColumn.ReadOnly = true;
                    gridColumn.OptionsColumn.AllowEdit = columnWrapper.HasInplaceControl;
                    // The builder column's hint becomes the header tooltip.
                    gridColumn.ToolTip = column.Hint;
                    // Link, HTML and image are exclusive, checked in that order, so a link column
                    // never gets the HTML or image editor.
                    if (columnWrapper.Link)
                    {
                        if (columnWrapper.LinkForce)
                        {
                            // A handler is added on every Init for each forced-link column and is
                            // removed by the next Init.
                            System.Windows.Forms.MouseEventHandler linkMouseUp = (s, e) =>
                            {
                                var info = gridView.CalcHitInfo(e.Location);
                                if (e.Button != MouseButtons.Left || !info.InRowCell)
                                    return;
                                // Compared by plain Name, so only clicks in this wrapper's column
                                // open the browser.
                                if (info.Column.Name == columnWrapper.ColumnName)
                                {
                                    // The editor is opened first so the cell's link editor exists,
                                    // then its browser is started directly.
                                    gridView.ShowEditor();
                                    (gridView.ActiveEditor as HyperLinkEdit).ShowBrowser();
                                }
                            };
                            gridView.MouseUp += linkMouseUp;
                            // Captures this exact delegate, so the next Init removes this handler
                            // and no other.
                            initHandlerRemovers.Add(() => gridView.MouseUp -= linkMouseUp);
                        }

                        // Unconditional links use the shared editor for the whole column.
                        if (!columnWrapper.LinkIsConditional)
                        {
                            gridColumn.ColumnEdit = DefaultLinkEdit;
                        }
                        else
                        {
                            // Conditional links swap in the link editor per cell, and only for
                            // data rows, since group rows have negative handles, where the
                            // predicate accepts the row object.
                            CustomRowCellEditEventHandler linkCellEdit = (sender, e) =>
                            {
                                var view = sender as GridView;

                                if (e.RowHandle < 0 || e.Column.Name != columnWrapper.ColumnName)
                                {
                                    return;
                                }

                                // The row object is what the wrapper's predicate checks. Null rows
                                // never get the link editor.
                                var obj = view.GetRow(e.RowHandle);
                                if (obj != null && columnWrapper.LinkAllowedPredicate(obj))
                                {
                                    e.RepositoryItem = DefaultLinkEdit;
                                }
                            };
                            // Removed again by the next Init through initHandlerRemovers.
                            gridView.CustomRowCellEdit += linkCellEdit;
                            initHandlerRemovers.Add(() => gridView.CustomRowCellEdit -= linkCellEdit);
                        }
                    }
                    else if (columnWrapper.Html)
                    {
                        // Reading DefaultHtmlEdit the first time also switches on row auto height
                        // for the view.
                        gridColumn.ColumnEdit = DefaultHtmlEdit;
                    }
                    else if (columnWrapper.Image)
                    {
                        gridColumn.ColumnEdit = DefaultImageEdit;
                        // The image is drawn in every cell, and editor buttons appear only while
                        // editing.
                        gridColumn.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
                    }
                    if (column.Bold)
                    {
                        // A new bold font is built from the cell's current font and assigned to
                        // the column appearance.
                        gridColumn.AppearanceCell.Font = GetBoldedFont(gridColumn.AppearanceCell.GetFont());
                    }
                    gridColumn.OptionsColumn.AllowSort = columnWrapper.AllowSort.ToDxDefaultBoolean();
                    // Custom mode sends comparisons to GridView_CustomColumnSort and the wrapper.
                    // Value mode sorts by the unbound value.
                    gridColumn.SortMode = columnWrapper.CustomSort ? ColumnSortMode.Custom : ColumnSortMode.Value;
                    // The builder's initial sort direction is converted to the grid's sort order.
                    gridColumn.SortOrder = columnWrapper.SortOrder.ToDxSortOrder();
                    gridColumn.OptionsFilter.AllowFilter = columnWrapper.AllowFilter;
                    // Filtering by display text means filters compare what CustomColumnDisplayText
                    // produced.
                    gridColumn.FilterMode = ColumnFilterMode.DisplayText;
                    // Removed again by DisposeWrappers, both on the next Init and on disposal.
                    columnWrapper.FilterChanged += ColumnWrapperOnFilterChanged;
                    if (column.IsGrouped)
                    {
                        // Grouping happens while the data source may still be detached, and it
                        // applies once rows are bound.
                        gridColumn.Group();
                    }

                    if (columnWrapper.Aggregatable)
                    {
                        // Turned on for any aggregatable column. GridViewOnColumnPositionChanged
                        // later recalculates it from the visible columns.
                        gridView.OptionsView.ShowFooter = true;
                        var item = new GridGroupSummaryItem();
                        item.FieldName = gridColumn.FieldName;
                        item.SummaryType = SummaryItemType.Custom;
                        item.DisplayFormat = columnWrapper.TotalsFormat;
                        item.ShowInGroupColumnFooter = gridColumn;
                        // The group footer total goes under this column, formatted with the
                        // wrapper's totals format.
                        gridView.GroupSummary.Add(item);
                        // Custom summaries are computed in GridViewOnCustomSummaryCalculate, which
                        // calls the wrapper's Aggregate for each row.
                        gridColumn.Summary.Add(SummaryItemType.Custom, gridColumn.FieldName, columnWrapper.TotalsFormat);
                    }
                    // The key is the prefixed field name. This matches gridColumn.FieldName, which
                    // all grid event handlers use for lookup.
                    columnWrappers.Add(GetFieldName(columnWrapper.ColumnName), columnWrapper);
                }
                // The count summary uses the first grid column, which must exist. A column builder
                // with no columns makes Columns[0] fail.
                InitGroupCount();                
                // The chooser gets a category for each field by its prefixed field name, through
                // the current dictionary.
                columnChooser.ColumnProvider = new DXGridViewColumnProvider(gridView,
                    field => columnWrappers[field]?.Category);
                // Reattaching the kept rows only after all columns exist lets unbound data be
                // requested once, against the final column set.
                if (rows != null)
                    gridControl.DataSource = rows;                
                // Applied last, after all columns exist.
                gridView.OptionsView.ShowIndicator = showIndicator;
            }
            finally
            {
                // Runs even when Init throws, so the counter always returns to its value before
                // the call.
                initializationPending--;              
            }
        }

        /// <summary>
        /// Turns the row height cap on or off. Calling it with true twice adds the handler twice,
        /// with the same result as once.
        /// </summary>
        public void SetCellOnScreenMode(bool cellOnScreen)
        {
            if (cellOnScreen)
            {
                gridView.CalcRowHeight += GridView_CalcRowHeight;
            }
            else
            {
                gridView.CalcRowHeight -= GridView_CalcRowHeight;
            }
        }
        
        /// <summary>
        /// Caps each row's height so it fits inside the visible rows area.
        /// </summary>
        private void GridView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            var info = gridView.GetViewInfo() as GridViewInfo;
            var row = info.RowsInfo.FirstOrDefault();
            // The row height is capped at the visible rows area minus 10 pixels, so one tall row
            // always fits on screen. With a 300 pixel area a 700 pixel HTML row becomes 290.
            if (e.RowHeight > info.ViewRects.Rows.Height - 10)
                e.RowHeight = info.ViewRects.Rows.Height - 10;
        }

        private string GetFieldName(string columnName)
        {
            // Every grid field name gets this prefix, and the wrapper dictionary uses the same
            // prefixed key. Any lookup by a plain column name must go through GetFieldName first,
            // or it misses.
            return "$UserColumn$" + columnName;
        }

        /// <summary>
        /// Shows or hides the whole top toolbar with all its buttons.
        /// </summary>
        public bool TopBarVisible
        {
            get { return bar.Visible; }
            set { bar.Visible = value; }
        }

        /// <summary>
        /// Selects every row. With checkbox row select this ticks all boxes.
        /// </summary>
        public void CheckAll()
        {
            gridView.SelectAll();
        }

        public void UnCheckAll()
        {
            gridView.ClearSelection();
        }

        /// <summary>
        /// Same items as GetSelectedItems, but rows are filtered by source index range, not by
        /// IsDataRow.
        /// </summary>
        public IList<T> GetSelection<T>()
        {
            return gridView.GetSelectedRows()
                           .Select(handle => gridView.GetDataSourceRowIndex(handle))
                           .Where(rowIndex => rowIndex >= 0 && rowIndex < sourceList.Count)
                           .Select(rowIndex => (T) sourceList[rowIndex]).ToList();
        }

        /// <summary>
        /// Only moves focus to the row. It does not add the row to the selection.
        /// </summary>
        public bool SelectRow(object obj)
        {
            int? handle = GetRowHandle(obj);
            if (handle == null)
                return false;
            
            gridView.FocusedRowHandle = handle.Value;
            return true;
        }
        
        /// <summary>
        /// Matches with object.Equals, so types that override Equals match by value.
        /// </summary>
        private int? GetRowHandle(object obj)
        {
            return GetRowHandle(rowData => Equals(rowData, obj));
        }

        /// <summary>
        /// GetDataSourceRowIndex текущего грида может привести к падению
        /// </summary>
        private int? GetRowHandle(Func<object, bool> match)
        {
            try
            {
                // Only data rows are scanned, and the scan stops at the first match. Group rows
                // have negative handles, so they are skipped, and rows hidden by a filter are
                // never found.
                return Enumerable.Range(0, gridView.RowCount)
                    .Where(rowHandle => gridView.IsDataRow(rowHandle))
                    .Cast<int?>()
                    .FirstOrDefault(rowHandle =>
                    {
                        var rowIndex = gridView.GetDataSourceRowIndex(rowHandle.Value);
                        var rowData = sourceList[rowIndex];
                        return match(rowData);
                    });
            }
            catch (Exception)
            {
                // On any exception this returns handle 0, not null. Callers such as SelectRow and
                // CheckRow then treat the first row as the match, so a failure while scanning
                // focuses or selects row 0.
                return 0;
            }
        }

        /// <summary>
        /// Adds the matching row to the selection without moving focus.
        /// </summary>
        public bool CheckRow<T>(T obj)
        {
            int? handle = GetRowHandle(obj);
            if (handle == null)
                return false;
            gridView.SelectRow((int) handle);
            return true;
        }

        /// <summary>
        /// Selects the rows whose items match the predicate and unselects the rest, returning how
        /// many matched.
        /// </summary>
        public int Check<T>(Func<T, bool> predicate)
        {
            // Groups are expanded first, since only expanded rows get data handles within
            // RowCount.
            ExpandAll();
            
            return Enumerable.Range(0, gridView.RowCount)
                .Where(rowHandle => gridView.IsDataRow(rowHandle))
                .Count(rowHandle =>
                {
                    var rowIndex = gridView.GetDataSourceRowIndex(rowHandle);
                    var value = (T) sourceList[rowIndex];
                    var result = predicate(value);
                    // Each visible data row is selected or unselected to match the predicate. The
                    // result is the count of rows that match.
                    if (result)
                        SelectRowByHandle(rowHandle);
                    else
                        gridView.UnselectRow(rowHandle);
                    return result;
                });
        }

        /// <summary>
        /// In single-select mode focus follows the selection. In multiselect mode focus stays where
        /// it is.
        /// </summary>
        private void SelectRowByHandle(int rowHandle)
        {
            gridView.SelectRow(rowHandle);
            if (!Multiselect)
                gridView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// Repaints each selected row, for example after their items changed in place.
        /// </summary>
        public void RefreshSelectedRegion()
        {
            foreach (var row in gridView.GetSelectedRows())
            {
                gridView.RefreshRow(row);
            }
        }

        /// <summary>
        /// Repaints all rows and recalculates the layout, for changes that affect sizes.
        /// </summary>
        public void InvalidateAll()
        {
            gridView.InvalidateRows();
            gridView.LayoutChanged();
        }

        /// <summary>
        /// Adds a captioned button with a glyph to the top bar. ToolBarItemClicked is subscribed
        /// first, so it fires before the caller's action.
        /// </summary>
        public BarButtonItem AddAction(string caption, ItemClickEventHandler action, BarManager barmanager, Image glyph)
        {
            var btn = new BarButtonItem(barmanager, caption)
            {
                Glyph = glyph,
                PaintStyle = BarItemPaintStyle.CaptionGlyph
            };
            btn.ItemClick += (s, a) => ToolBarItemClicked(this, caption);
            btn.ItemClick += action;
            ToolBar.ItemLinks.Add(btn);
            return btn;
        }
        
        /// <summary>
        /// Same as AddAction, then sets the button style, for example a check or dropdown button.
        /// </summary>
        public BarButtonItem AddAction(string caption, ItemClickEventHandler action, BarManager barmanager, Image glyph, BarButtonStyle barButtonStyle)
        {
            var btn = AddAction(caption, action, barmanager, glyph);
            btn.ButtonStyle = barButtonStyle;
            return btn;
        }

        /// <summary>
        /// Adds a check item with its box before the text, and reports its caption on click like
        /// AddAction.
        /// </summary>
        public BarCheckItem AddCheckButton(string caption, ItemClickEventHandler action, BarManager barmanager)
        {
            var chck = new BarCheckItem(barmanager)
            {
                Caption = caption,
                CheckBoxVisibility = CheckBoxVisibility.BeforeText
            };
            chck.ItemClick += (s, a) => ToolBarItemClicked(this, caption);
            chck.ItemClick += action;
            ToolBar.ItemLinks.Add(chck);
            return chck;
        }

        /// <summary>
        /// Uses this control's own bar manager.
        /// </summary>
        public BarButtonItem AddAction(string caption, ItemClickEventHandler action, Image glyph)
        {
            return AddAction(caption, action, barManager, glyph);
        }

        /// <summary>
        /// Adds a static item whose link caption may hold HTML. The action receives hyperlink
        /// clicks, and ItemClick reports the caption.
        /// </summary>
        public void AddLinkAction(string caption, DevExpress.Utils.HyperlinkClickEventHandler action)
        {
            var barItem = new BarStaticLinkItem
            {
                LinkCaption = caption,
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText,
                TextAlignment = StringAlignment.Near,
                AllowHtmlText = DefaultBoolean.True
            };
            barItem.ItemClick += (s, a) => ToolBarItemClicked(this, caption);
            barItem.HyperlinkClick += action;
            ToolBar.ItemLinks.Add(barItem);
        }

        public void SetCaptionToExportToExcelButton(string caption)
        {
            exportToExcelButton.Caption = caption;
        }

        /// <summary>
        /// Sets the caption on the columns toggle button.
        /// </summary>
        public void SetCaptionToColumnsCustimizationShowItemButton(string caption)
        {
            ColumnsCustimizationShowItem.Caption = caption;
        }

        /// <summary>
        /// True shows caption and glyph. False goes back to the standard paint style.
        /// </summary>
        public void SetCaptionVisibleToColumnsCustimizationShowItemButton(bool captionVisible)
        {
            ColumnsCustimizationShowItem.PaintStyle = captionVisible ? BarItemPaintStyle.CaptionGlyph : BarItemPaintStyle.Standard;
        }

        /// <summary>
        /// Runs whenever a wrapper's filter turns on or off, and keeps the header filter state and
        /// the clear-filters button in step with it.
        /// </summary>
        private void ColumnWrapperOnFilterChanged(object sender, FilterChangedArgs args)
        {
            if (args.FilterEnabled)
                ColumnFilterApplied?.Invoke(this, EventArgs.Empty);
            // The wrapper reports its plain name, so the prefix is added to find the grid column.
            var gridColumn = gridView.Columns[GetFieldName(args.Column.Name)];
            if (args.FilterEnabled)
            {
                // A dummy filter is set only to turn on the header's filter state. The real
                // filtering happens in GridViewCustomRowFilter, which goes through the wrappers.
                gridColumn.FilterInfo = new ColumnFilterInfo("true", "фильтр");
            }
            else
            {
                gridColumn.FilterInfo = new ColumnFilterInfo();
            }
            // The clear-filters button is enabled while at least one wrapper has an active filter.
            removeFiltersButton.Enabled = FilterExists();
        }

        /// <summary>
        /// True when any wrapper has an enabled filter. Null wrappers count as having no filter.
        /// </summary>
        private bool FilterExists()
        {
            return columnWrappers.WithEnumerable().Any(x => x.Value?.FilterEnabled ?? false);
        }

        /// <summary>
        /// Adds a row-count group summary on the first grid column, shown on every group row.
        /// </summary>
        private void InitGroupCount()
        {
            var groupColumn = gridView.Columns[0];
            var item = new GridGroupSummaryItem();
            item.FieldName = groupColumn.FieldName;
            item.SummaryType = SummaryItemType.Count;
            item.DisplayFormat = "(Количество: {0})";
            gridView.GroupSummary.Add(item);
        }

        /// <summary>
        /// Supplies each unbound cell's value from the wrapper. Set requests are ignored, since
        /// edits go through column data sources.
        /// </summary>
        private void GridViewOnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData && columnWrappers.TryGetValue(e.Column.FieldName, out ColumnWrapper columnWrapper))
            {
                // The wrapper gets a flag telling it whether this row is being edited, so it can
                // return the edited value in place of the stored one.
                var rowInEditMode = IsRowInEditMode(e.ListSourceRowIndex);
                e.Value = columnWrapper.GetValue(sourceList[e.ListSourceRowIndex], rowInEditMode);
            }
        }
        
        /// <summary>
        /// Replaces the grid's text with the wrapper's text. Filtering and the find panel both use
        /// this text.
        /// </summary>
        private void GridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Every column is forced to display-text filtering on each display-text request, since
            // filters work on wrapper text.
            if (gridView.Columns.Any(x => x.FilterMode != ColumnFilterMode.DisplayText))
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    column.FilterMode = ColumnFilterMode.DisplayText;
                }
            }
            // The checkbox selector column has no wrapper and keeps its own text.
            if (IsInnerDXColumn(e.Column))
                return;
            if (columnWrappers.TryGetValue(e.Column.FieldName, out ColumnWrapper columnWrapper))
            {
                e.DisplayText = columnWrapper.GetValueDisplayText(e.Value);
            }
        }

        /// <summary>
        /// Checks where the pointer is when the event is handled, and ignores double clicks on
        /// headers, footers and empty space.
        /// </summary>
        private void GridViewDoubleClick(object sender, EventArgs e)
        {
            if (DoubleClicked == null)
                return;

            var gridView = (GridView) sender;
            var gridViewControl = gridView.GridControl;
            var point = gridViewControl.PointToClient(Control.MousePosition);
            GridHitInfo info = gridView.CalcHitInfo(point);

            if (info.InRow || info.InRowCell)
                DoubleClicked(sender, e);
        }

        /// <summary>
        /// The toolbar switch flips the group panel through the property, so the glyph is updated
        /// as well.
        /// </summary>
        private void GroupPanelShowSwitchItemClick(object sender, ItemClickEventArgs e)
        {
            ShowGroupPanel = !ShowGroupPanel;
        }

        /// <summary>
        /// The provider's text wins when it is set and not null. Otherwise the default count label
        /// is used.
        /// </summary>
        private void UpdateBottomPanel()
        {
            labelControlFilteredAndAllCount.Text = bottomLabelProvider?.Invoke() ?? DefaultBottomLabel();
        }

        /// <summary>
        /// Shows rows passing the filter against all loaded items. With 100 loaded and a filter
        /// keeping 40, the counts are 40 and 100.
        /// </summary>
        private string DefaultBottomLabel()
        {
            return string.Format("Показано {0} из {1} загруженных", gridView.DataRowCount, ВсегоЗагружено);
        }
        
        /// <summary>
        /// Sets the provider and refreshes the label at once. Passing null goes back to the default
        /// text.
        /// </summary>
        public void SetBottomLabelProvider(Func<string> provider)
        {
            bottomLabelProvider = provider;
            labelControlFilteredAndAllCount.Text = bottomLabelProvider?.Invoke() ?? DefaultBottomLabel();
        }

        /// <summary>
        /// The count of loaded items, 0 before Init.
        /// </summary>
        public int ВсегоЗагружено { get { return sourceList.WithStruct(x => x.Count).GetValueOrDefault(); } }

        /// <summary>
        /// up2Icon while the group panel is hidden, and down2Icon while it is shown.
        /// </summary>
        private Bitmap GroupPanelShowSwitchGlyph()
        {
            if (!gridView.OptionsView.ShowGroupPanel)
                return up2Icon;

            return down2Icon;
        }

        /// <summary>
        /// Reverts selection changes on disabled rows. For other rows it raises the obsolete
        /// SelectionChanged with ids for every selected data row.
        /// </summary>
        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes to a disabled row's selection are reverted inside Begin and EndSelection, so
            // disabled rows can never be selected or unselected.
            if (disabledRowValues.Contains(GetSourceValue(e.ControllerRow)))
            {
                gridView.BeginSelection();
                if (e.Action == CollectionChangeAction.Remove)
                    gridView.SelectRow(e.ControllerRow);
                else if (e.Action == CollectionChangeAction.Add)
                    gridView.UnselectRow(e.ControllerRow);
                gridView.EndSelection();
            }
            else
            {
                // The id list is built only when someone listens.
                if (SelectionChanged != null)
                {
                    var selectedObjects = new List<object>();
                    foreach (int controllerRow in gridView.GetSelectedRows())
                    {
                        var sourceIndex = gridView.GetDataSourceRowIndex(controllerRow);
                        // GetDataSourceRowIndex on a group row gives a negative index, and such
                        // rows are skipped.
                        if (sourceIndex < 0)
                            continue;
                        // Each selected row's item goes through idAccessor, so the event carries
                        // ids, not items.
                        selectedObjects.Add(idAccessor(sourceList[sourceIndex]));
                    }
                    EntityIdSelectedEventArgs args = new EntityIdSelectedEventArgs(selectedObjects);
                    OnSelectionChanged(args);
                }
            }
        }

        /// <summary>
        /// All focus changes share the path that sorting also uses.
        /// </summary>
        private void GridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            OnFocusedRowChanged();
        }
        
        /// <summary>
        /// Переупорядочивание источника при drag'n'drop строки внутри таблицы
        /// </summary>
        public event EventHandler RenumerateOrdersNeeded = (a,b)=>{};

        /// <summary>
        /// Raised after every focus change, in both selection modes, after any SelectionChanged.
        /// </summary>
        public event EventHandler FocusedElementChanged = (a,b)=>{};
        
        /// <summary>
        /// Raised on every grid selection change, including changes this control makes itself.
        /// </summary>
        public event EventHandler SelectedElementsChanged = (a,b) => {};
        
        /// <summary>
        /// Runs after grouping changes, including ungrouping from the column menu.
        /// </summary>
        private void OnEndGrouping()
        {
            // The group panel is hidden once the last group is removed.
            if (gridView.GroupedColumns.Count == 0)
            {
                gridView.OptionsView.ShowGroupPanel = false;
            }
        }

        /// <summary>
        /// In single-select mode it reports the focused row's id as the selection. Multiselect mode
        /// skips that and only raises FocusedElementChanged.
        /// </summary>
        private void OnFocusedRowChanged()
        {
            if (!Multiselect)
            {
                int handle = gridView.FocusedRowHandle;
                if (!gridView.IsDataRow(handle))
                {
                    // In single-select mode, a group row or an empty handle reports an empty
                    // selection.
                    OnSelectionChanged(new EntityIdSelectedEventArgs(new List<object>()));
                    return;
                }
                var row = gridView.GetRow(handle);
                if (row == null)
                {
                    OnSelectionChanged(new EntityIdSelectedEventArgs(new List<object>()));
                    return;
                }
                var selectedObjects = new List<object>();
                var id = idAccessor(row);
                // A null id is left out, so the event then carries an empty list.
                if (id != null)
                {
                    selectedObjects.Add(id);
                }
                OnSelectionChanged(new EntityIdSelectedEventArgs(selectedObjects));
            }
            FocusedElementChanged(this, EventArgs.Empty);
        }
       
        /// <summary>
        /// Raises the obsolete event only when it has handlers.
        /// </summary>
        private void OnSelectionChanged(EntityIdSelectedEventArgs args)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, args);
            }            
        }

        /// <summary>
        /// Builds custom totals row by row. The Start and Finalize phases are not handled, so the
        /// first Aggregate call receives the grid's initial TotalValue.
        /// </summary>
        private void GridViewOnCustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                var item = e.Item as GridSummaryItem;
                if (item == null)
                    return;
                // The indexer throws for a summary field with no wrapper. Only Init adds custom
                // summaries, and only for wrapped columns.
                var columnWrapper = columnWrappers[item.FieldName];
                // GetSourceValue returns null for non-data handles, and Aggregate receives that
                // null.
                var sourceValue = GetSourceValue(e.RowHandle);
                e.TotalValue = columnWrapper.Aggregate(e.TotalValue, sourceValue);
            }
        }

        /// <summary>
        /// Makes the named column editable and attaches a new decimal data source to its wrapper. A
        /// second call replaces the earlier source.
        /// </summary>
        public IColumn<decimal> Decimal(string columnName)
        {
            var name = GetFieldName(columnName);
            AllowForEdit(name);
            var columnWrapper = columnWrappers[name];
            var result = new DecimalColumnDataSource();
            columnWrapper.DataSource = result;
            return result;
        }

        /// <summary>
        /// Same as Decimal, with a string data source.
        /// </summary>
        public IColumn<string> String(string columnName)
        {
            var name = GetFieldName(columnName);
            AllowForEdit(name);
            var columnWrapper = columnWrappers[name];
            var result = new StringColumnDataSource();
            columnWrapper.DataSource = result;
            return result;
        }

        /// <summary>
        /// Expects the prefixed field name. The grid column's edit, tab and read-only options are
        /// all opened up.
        /// </summary>
        private void AllowForEdit(string columnName)
        {
            var column = gridView.Columns[columnName];
            if (column == null)
                throw new KeyNotFoundException(string.Format("Колонка с именем '{0}' не определена", columnName));
            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.TabStop = true;
            column.OptionsColumn.ReadOnly = false;
        }

        /// <summary>
        /// The cast throws when the attached source is of another value type than T.
        /// </summary>
        public IDataSource<T> GetColumnDataSource<T>(string columnName)
        {
            var name = GetFieldName(columnName);
            var columnWrapper = columnWrappers[name];
            if (columnWrapper == null)
                throw new KeyNotFoundException(string.Format("Колонка с именем '{0}' не определена", columnName));
            
            return (IDataSource<T>)columnWrapper.DataSource;
        }

        /// <summary>
        /// Marks the start of a row edit from the cell editor being shown.
        /// </summary>
        private void GridViewShownEditor(object sender, EventArgs e)
        {
            // ShownEditor fires for each cell. Comparing with editingRow makes RowEditStarted fire
            // once per row, not once per cell.
            if (editingRow != gridView.FocusedRowHandle)
                //эта странная проверка позволяет не генерировать RowStartEdit при покидании строки
                OnRowStartEdit(gridView.FocusedRowHandle);
        }

        /// <summary>
        /// Reloads the unbound values after each cell editor closes, so values edited through the
        /// data source show at once.
        /// </summary>
        private void GridViewHiddenEditor(object sender, EventArgs e)
        {
            gridView.RefreshData();
        }

        /// <summary>
        /// Records the row being edited before raising RowEditStarted, so handlers already see edit
        /// mode.
        /// </summary>
        private void OnRowStartEdit(int rowHandle)
        {
            editingRow = rowHandle;
            gridView.GetRow(rowHandle);
            if (RowEditStarted != null)
                RowEditStarted.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Lets EditFinishing accept or reject the row when the user leaves an edited row.
        /// </summary>
        private void GridViewValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (EditFinishing != null && InEditMode)
            {
                var args = new RowEditFinishing();
                EditFinishing.Invoke(this, args);
                e.ErrorText = args.ErrorText;
                e.Valid = args.Valid;
            }

            // An invalid row keeps editingRow set, so Esc can still roll it back in EditCanceled.
            if (e.Valid)
                editingRow = null;
            else
                gridView.SetColumnError(null, e.ErrorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        /// <summary>
        /// Without NoAction the grid would show its own dialog for the invalid row.
        /// </summary>
        private void GridViewInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction keeps focus on the invalid row with no default message box. The error is
            // shown through SetColumnError.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// Hands the typed value to the column's data source and uses its Validate result to accept
        /// or reject the value.
        /// </summary>
        private void GridViewValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The indexer throws before the null check when the focused field has no wrapper.
            var cWrapper = columnWrappers[gridView.FocusedColumn.FieldName];
            if (cWrapper == null)
                return;
            var dataSource = cWrapper.DataSource;
            if (dataSource == null)
                return;
            dataSource.EditedValue = e.Value;
            var result = dataSource.Validate();
            e.Valid = result.IsSuccess;
            // The Esc hint is added to every message. Only e.Valid decides whether the value is
            // rejected.
            e.ErrorText = string.Format("{0}\n(Нажмите Esc для отмены)", result.FailMessage);
        }

        /// <summary>
        /// Handles Esc here, before the grid processes it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc is always taken here, whatever EditCanceled returns. Returning false lets it go
            // to the rest of the processing chain.
            if (keyData == Keys.Escape)
                return EditCanceled();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns true when Esc closed an editor or cancelled a row edit, which marks the key as
        /// handled.
        /// </summary>
        private bool EditCanceled()
        {
            // The first Esc closes the open editor and discards its cell changes. A second Esc,
            // with no editor open, cancels the whole row edit.
            if (gridView.ActiveEditor != null)
            {
                gridView.HideEditor();
                // The wrapper discards its pending change for the focused row's item.
                var cWrapper = columnWrappers[gridView.FocusedColumn.FieldName];
                if (cWrapper != null)
                    cWrapper.DiscardChanges(GetSourceValue(gridView.FocusedRowHandle));
                return true;
            }

            if (InEditMode)
            {
                gridView.ClearColumnErrors();
                // Repaints the edited row so it shows the stored values again.
                gridView.RefreshRow(editingRow.Value);
                OnEditCancel();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Leaves edit mode before raising Canceled, so handlers see no row in edit mode.
        /// </summary>
        private void OnEditCancel()
        {
            editingRow = null;
            if (Canceled != null)
                Canceled.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Null when no find predicate is set. The constructor's CustomRowFilter handler reads it
        /// on every filter pass.
        /// </summary>
        private Func<object, bool?> _customFindRowFilter;

        /// <summary>
        /// Subscribed in InitializeComponent, before the constructor's find handler, so the wrapper
        /// filters run first for each row.
        /// </summary>
        private void GridViewCustomRowFilter(object sender, RowFilterEventArgs e)
        {
            var grid = ((GridView) sender);
            if (e.Handled)
                return;
            // A row is shown only if every wrapper's filter accepts it. Handled is set only for
            // hidden rows, so the later find filter can still decide visible ones.
            e.Visible = IsRowSuitable(sourceList[e.ListSourceRow]);
            e.Handled = !e.Visible;
        }

        /// <summary>
        /// With no wrappers every row passes.
        /// </summary>
        private bool IsRowSuitable(object source)
        {
            foreach (var columnWrapper in columnWrappers.Values)
            {
                if (!columnWrapper.IsУдовлетворяетФильтру(source))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the grid's filter dialog with the wrapper's own filter UI.
        /// </summary>
        private void GridViewCustomFilterDialog(object sender, CustomFilterDialogEventArgs e)
        {
            HandleFilterClick(e.Column, e.Column.Width);
            e.Handled = true;
        }

        /// <summary>
        /// Opens or clears the wrapper filter for a column, then refreshes the grid, the chooser
        /// and the reported selection.
        /// </summary>
        private void HandleFilterClick(GridColumn gridColumn, int desiredWidth)
        {
            if (gridColumn == null)
                return;
            var fieldName = gridColumn.FieldName;
            if (!columnWrappers.ContainsKey(fieldName))
                return;
            var columnWrapper = columnWrappers[fieldName];
            var position = AdjustPositionToFormSize(Cursor.Position, desiredWidth);
            // Shows the wrapper's filter UI, or clears its filter, using all source items, not
            // just the visible ones.
            columnWrapper.ShowOrClearFilter(position, desiredWidth, sourceList.Cast<object>());
            gridView.RefreshData();
            columnChooser.RefreshData();
            OnFocusedRowChanged();
        }

        /// <summary>
        /// Works in screen coordinates and moves only X. Y stays at the cursor.
        /// </summary>
        private Point AdjustPositionToFormSize(Point point, int width)
        {
            var outPoint = point;
            var parentForm = ParentForm;
            if (parentForm == null)
                return outPoint;
            var clientRectangle = parentForm.RectangleToScreen(parentForm.ClientRectangle);
            // The popup is placed so its right edge sits at the cursor, then clamped inside the
            // form. With the cursor at X 900, width 300 and form edges 0 to 1000, X becomes 600.
            outPoint.X -= width;
            if (outPoint.X + width > clientRectangle.Right)
                outPoint.X = clientRectangle.Right - width;
            if (outPoint.X < clientRectangle.Left)
                outPoint.X = clientRectangle.Left;
            return outPoint;
        }

        /// <summary>
        /// Compares the edited row's source index with the requested one, so the check holds while
        /// sorting moves rows.
        /// </summary>
        private bool IsRowInEditMode(int listSourceRowIndex)
        {
            if (!InEditMode)
                return false;
            return gridView.GetDataSourceRowIndex(editingRow.Value) == listSourceRowIndex;
        }

        /// <summary>
        /// True from RowEditStarted until the row validates or the edit is cancelled.
        /// </summary>
        private bool InEditMode
        {
            get { return editingRow.HasValue; }
        }

        /// <summary>
        /// Maps a row handle to its source item, or null for group rows and handles without a
        /// source row.
        /// </summary>
        private object GetSourceValue(int rowHandle)
        {
            // Group rows have negative handles and yield null.
            if (rowHandle < 0)
                return null;
            var sourceIndex = gridView.GetDataSourceRowIndex(rowHandle);
            if (sourceIndex < 0)
                return null;
            return sourceList[sourceIndex];
        }

        /// <summary>
        /// When set, its visible items are copied into the grid's row context menu.
        /// </summary>
        [Browsable(false)]
        public PopupMenu RowPopupMenu { get; set; }
        
        /// <summary>
        /// Builds each grid context menu from this control's bar menus.
        /// </summary>
        private void GridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The grid's own menu items are removed except conditional formatting. The menu is
            // only shown again when one of the cases below sets Allow.
            e.Allow = false;
            _summaryMenuHitInfo = null;
            KeepConditionalFormatting(e);
            switch (e.MenuType)
            {
                case GridMenuType.Column:
                    // Stored for the hide, group and ungroup actions that the menu runs later.
                    columnUnderPopup = e.HitInfo.Column;
                    if (columnUnderPopup == null)
                    {
                        e.Allow = false;
                        return;
                    }
                    // A negative GroupIndex means the column is not grouped, so it gets hide and
                    // group actions. Grouped columns get only ungroup.
                    AppendMenu(e.Menu, columnUnderPopup.GroupIndex < 0 ? popupMenuColumn : popupMenuGrouppedColumn);
                    e.Allow = true;
                    return;

                case GridMenuType.Row:
                    // With no RowPopupMenu no row menu is shown.
                    e.Allow = RowPopupMenu != null;
                    if (!e.Allow)
                        return;
                    AppendMenu(e.Menu, RowPopupMenu);
                    return;

                case GridMenuType.Summary:
                    if (e.HitInfo?.Column?.SummaryItem?.SummaryValue != null)
                    {
                        e.Allow = true;
                        AppendMenu(e.Menu, popupMenuSummary);
                        // The hit info is stored only while a summary menu with a value is open.
                        // The copy action reads it later.
                        _summaryMenuHitInfo = e.HitInfo;
                    }
                    return;
            }
        }

        /// <summary>
        /// Null except while a summary menu with a value is open.
        /// </summary>
        private GridHitInfo _summaryMenuHitInfo;
        
        /// <summary>
        /// Keeps only the grid's conditional formatting item, matched by its Tag, and drops the
        /// rest.
        /// </summary>
        private void KeepConditionalFormatting(PopupMenuShowingEventArgs e)
        {
            if ((e.Menu?.Items?.Count ?? 0) == 0)
                return;
            // The loop runs backwards so RemoveAt does not shift items that have not been checked
            // yet.
            for (int i = e.Menu.Items.Count - 1; i >= 0; i--)
            {
                if (!Equals(e.Menu.Items[i].Tag, GridStringId.MenuColumnFormatConditions))
                {
                    e.Menu.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Copies the visible bar items into the grid menu. Clicking a copy calls PerformClick, so
        /// the bar item's own ItemClick handlers run.
        /// </summary>
        private void AppendMenu(GridViewMenu menu, PopupMenu menuStrip)
        {
            var items = menuStrip?.ItemLinks
                                 ?.Where(x => x.Visible && x.Item?.GetVisible() == true)
                                 .ToList() ?? new List<BarItemLink>();
            
            if (items.Count == 0)
                return;
            
            menu.Items.BeginUpdate();
            try
            {
                foreach (var item in items)
                {
                    var menuItem = new DXMenuItem(item.Caption,
                                                  (sender, args) => item.Item?.PerformClick(item),
                                                  item.Glyph)
                                   {
                                       BeginGroup = item.BeginGroup,
                                       Enabled = item.Enabled
                                   };
                    menu.Items.Add(menuItem);
                }
            }
            finally
            {
                menu.Items.EndUpdate();
            }
        }

        /// <summary>
        /// Total footers and group footers share one drawing routine.
        /// </summary>
        private void GridViewCustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            DrawFooterCell(e);
        }
        
        private void GridViewCustomDrawRowFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            DrawFooterCell(e);
        }

        /// <summary>
        /// Draws every footer cell itself, in bold, with the column's alignment and the wrapper's
        /// back colour.
        /// </summary>
        private void DrawFooterCell(FooterCellCustomDrawEventArgs e)
        {
            // A copy is made so changing the line alignment does not touch the column's own
            // format.
            var format = new StringFormat(e.Column.AppearanceCell.TextOptions.GetStringFormat());
            format.LineAlignment = StringAlignment.Center;
            var font = GetBoldedFont(e.Column.AppearanceCell.GetFont());
            var bounds = e.Bounds;
            // The text box is inset by 3 pixels horizontally and 1 vertically inside the footer
            // cell.
            bounds.Inflate(-3, -1);
            // A footer cell whose column has no wrapper gets no back colour.
            var bc = GetColumnWrapperByGridColumn(e.Column)?.SummaryBackColor ?? Color.Empty;
            if (bc != Color.Empty)
                e.Cache.Graphics.FillRectangle(e.Cache.GetSolidBrush(bc), bounds);
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, bounds, font, format);
            // The bold font is created for each cell and freed after drawing.
            font.Dispose();
            e.Handled = true;
        }

        /// <summary>
        /// A new Font with Bold added to the existing style. The caller owns it.
        /// </summary>
        private Font GetBoldedFont(Font font)
        {
            return new Font(font.FontFamily, font.Size, font.Style | FontStyle.Bold, font.Unit);
        }

        /// <summary>
        /// Plain column names, compared with GridColumn.Name when headers are drawn.
        /// </summary>
        private List<String> hideCaptionColumns = new List<string>();
        
        /// <summary>
        /// Takes effect when the header is next drawn. Nothing is invalidated here.
        /// </summary>
        public void HideCaption(Column column)
        {
            if (!hideCaptionColumns.Contains(column.Name))
            {
                hideCaptionColumns.Add(column.Name);
            }
        }

        /// <summary>
        /// Removing a name that was never hidden does nothing.
        /// </summary>
        public void ShowCaption(Column column)
        {
            if (hideCaptionColumns.Contains(column.Name))
            {
                hideCaptionColumns.Remove(column.Name);
            }
        }

        /// <summary>
        /// With a 673 pixel wide control the splitter goes to 373, leaving the chooser 300 pixels.
        /// </summary>
        public void ShowColumnsPanel(bool visible)
        {
            if (visible)
                splitContainer.SplitterPosition = ClientSize.Width - COLUMN_CHOOSER_WIDTH;
            splitContainer.PanelVisibility = visible ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
        }
        
        /// <summary>
        /// Only moves the splitter while the chooser panel is shown.
        /// </summary>
        private void AdjustColumnsPanelSize()
        {
            if (splitContainer.PanelVisibility == SplitPanelVisibility.Both)
                splitContainer.SplitterPosition = ClientSize.Width - COLUMN_CHOOSER_WIDTH;
        }        

        /// <summary>
        /// Static and loaded once for all instances.
        /// </summary>
        private static Bitmap down2Icon = Resources.down2;
        private static Bitmap up2Icon = Resources.up2;
        private static Bitmap funnelIcon = Costs.Controls.Properties.Resources.funnel;
        private static Bitmap funnel2Icon = Costs.Controls.Properties.Resources.funnel2;
        private static Bitmap InsertAfterIcon = Costs.Controls.Properties.Resources.Last_16x16_transparent;
        private static Bitmap InsertBeforeIcon = Costs.Controls.Properties.Resources.First_16x16_transparent;

        /// <summary>
        /// Draws the header itself: background, caption, funnel icon and column drop markers.
        /// </summary>
        private void GridViewCustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
                return;
            if (IsInnerDXColumn(e.Column))
            {
                // When the header checkbox is off, the selector column's caption is blanked.
                if (ShowCheckBoxSelectorInColumnHeader == DefaultBoolean.False)
                    e.Info.Caption = "";
                return;
            }
            

            // Columns without a wrapper keep the grid's default drawing, since Handled stays
            // false.
            if (!columnWrappers.ContainsKey(e.Column.FieldName))
                return;
            
            var columnWrapper = columnWrappers[e.Column.FieldName];

            // рисуем заголовок колонки
            e.Appearance.TextOptions.VAlignment = VertAlignment.Top;
#pragma warning disable CS0612 // Тип или член устарел
            var info = e.Info;
#pragma warning restore CS0612 // Тип или член устарел
            // The header background is drawn here, and the caption is skipped for columns listed
            // in hideCaptionColumns.
            e.Painter.DrawObject(new HeaderObjectInfoArgs(info.Cache, info.Bounds, info.Appearance));
            if (!hideCaptionColumns.Contains(e.Column.Name))
                e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);

            // рисуем кнопку фильтра и пиктограмму
            foreach (var elementInfo in e.Info.InnerElements)
            {
                // Hidden inner elements, such as a filter button that is not shown, are skipped.
                if (!elementInfo.Visible) continue;

                // The filter button is replaced by the funnel icon. All other inner elements keep
                // their own painters.
                if (elementInfo.ElementInfo is GridFilterButtonInfoArgs)
                {
                    var rect = elementInfo.ElementInfo.Bounds;
                    // The filter button area is grown by 2 pixels on each side for the funnel
                    // icon. The filled icon marks an active filter.
                    rect.Inflate(2, 2);

                    if (columnWrapper.FilterEnabled)
                    {
                        e.Graphics.DrawImage(funnel2Icon, rect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(funnelIcon, rect);
                    }
                }
                else
                {
                    ObjectPainter.DrawObject(e.Cache, elementInfo.ElementPainter, elementInfo.ElementInfo);
                }
            }

            // рисуем метку места вставки перетаскиваемой колонки
            if (DragOverVisibleColumnIndex != null)
            {
                // Two markers: an insert-after icon on the right edge of the column before the
                // drop point, and an insert-before icon on the left edge of the column at the drop
                // point.
                if (e.Column.Visible && e.Column.VisibleIndex == DragOverVisibleColumnIndex - 1)
                {
                    // 16 pixels wide, 1 pixel in from the right edge. A header at X 100, 80 wide,
                    // gets the icon at X 163.
                    e.Graphics.DrawImage(InsertAfterIcon, new Rectangle(e.Bounds.X + e.Bounds.Width - 16 - 1, e.Bounds.Y, 16, e.Bounds.Height));
                }
                if (e.Column.Visible && e.Column.VisibleIndex == DragOverVisibleColumnIndex)
                {
                    // Narrow headers clip the icon to their own width.
                    e.Graphics.DrawImage(InsertBeforeIcon, new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Min(16, e.Bounds.Width), e.Bounds.Height));
                }
            }

            // Handled stops the grid from drawing the header again over this drawing.
            e.Handled = true;
        }

        /// <summary>
        /// The checkbox selector column is recognised by its fixed field name.
        /// </summary>
        private static bool IsInnerDXColumn(GridColumn column)
        {
            return column.FieldName == "DX$CheckboxSelectorColumn";
        }
        
        /// <summary>
        /// The check button's down state opens or closes the chooser panel.
        /// </summary>
        private void ColumnsCustimizationShowItemClick(object sender, ItemClickEventArgs e)
        {
            if (ColumnsCustimizationShowItem.Down)
                СтолбцыClicked?.Invoke(this, null);
            ShowColumnsPanel(ColumnsCustimizationShowItem.Down);
        }        
        
        /// <summary>
        /// Only left clicks on a header or its filter button are handled. Right clicks still reach
        /// the context menu.
        /// </summary>
        private void GridViewMouseDown(object sender, MouseEventArgs e)
        {
            var info = gridView.CalcHitInfo(e.Location);

            if (e.Button == MouseButtons.Left)
            {
                if (info.HitTest == GridHitTest.Column || info.HitTest == GridHitTest.ColumnFilterButton)
                {
                    // A left click on a header opens the wrapper filter and marks the event
                    // handled. This stops the grid's own click sorting.
                    HandleFilterClick(info.Column, info.Column.Width);
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        /// <summary>
        /// Shows the grid's find panel with its current options.
        /// </summary>
        private void SearchButtonItemClick(object sender, ItemClickEventArgs e)
        {
            gridView.ShowFindPanel();
        }
        
        /// <summary>
        /// Clears each wrapper's filter. The header and button state follow through each wrapper's
        /// FilterChanged event.
        /// </summary>
        private void RemoveFiltersButtonItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var columnWrapper in columnWrappers.Values)
                columnWrapper.ClearFilter();
        }

        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            DisposeWrappers();
        }

        /// <summary>
        /// Only detaches events. The wrappers are not disposed or removed here.
        /// </summary>
        private void DisposeWrappers()
        {
            foreach (var wrapper in columnWrappers.Values)
                wrapper.FilterChanged -= ColumnWrapperOnFilterChanged;
        }

        /// <summary>
        /// Sets the cell colours for columns and rows.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Priority order: a column colour accessor, then CellStyle, then the obsolete
            // RowColor, then the disabled style, then colours from SetColor. Only the first that
            // applies is used.
            var columnWrapper =  columnWrappers.ContainsKey(e.Column.FieldName)? columnWrappers[e.Column.FieldName]: null;

            if (columnWrapper != null && columnWrapper.ColumnItemBackgroundColorAccessor != null)
            {
                // The column's colour accessor receives the source item for that row.
                var sourceIndex = gridView.GetDataSourceRowIndex(e.RowHandle);
                if (sourceIndex >= 0 && sourceIndex < sourceList.Count)
                {
                    e.Appearance.BackColor = columnWrapper.ColumnItemBackgroundColorAccessor(sourceList[sourceIndex]);
                }
                return;
            }
            
            if (CellStyle != null)
            {
                // GetDataSourceRowIndex on a group row is negative, and this indexer does not
                // guard against it.
                var obj = sourceList[gridView.GetDataSourceRowIndex(e.RowHandle)];
                var selected = gridView.IsRowSelected(e.RowHandle);
                var args = new DXGridViewCellStyleEventArgs(obj, selected, e.Column?.FieldName, e.Appearance);
                CellStyle(this, args);
                return;
            }

            if (RowColor != null)
            {
                var obj = sourceList[gridView.GetDataSourceRowIndex(e.RowHandle)];
                var selected = gridView.IsRowSelected(e.RowHandle);
                var args = new DXGridViewRowColorEventArgs(obj, selected);
                RowColor(this, args);
                e.Appearance.BackColor = args.Color;
                return;
            }
            
            if (disabledRowValues.Contains(GetSourceValue(e.RowHandle)))
            {
                SetDisabledStyle(e.Appearance);
                return;
            }

            var rowObject = gridView.GetRow(e.RowHandle);
            if (rowObject != null)
            {
                if (innerColors.ContainsKey(rowObject))
                {
                    e.Appearance.BackColor = innerColors[rowObject];
                }
            }
        }

        /// <summary>
        /// Раскрыть все группы.
        /// </summary>
        public void ExpandAll()
        {
            // Expands every group at every level.
            gridView.ExpandAllGroups();
        }

        /// <summary>
        /// Раскрыть первый уровень группировки.
        /// </summary>
        public void ExpandFirst()
        {
            // Handle -1 is the first group row.
            if (gridView.IsGroupRow(-1))
                gridView.SetRowExpanded(-1, true, false);
        }

        /// <summary>
        /// Свернуть все группы, всплывшие из-за фильтра в строке поиска.
        /// </summary>
        public void CollapseBut<T>(Func<T, bool> but)
        {
            // Every group is collapsed first, so only the groups the loop chooses stay open.
            gridView.CollapseAllGroups();
            // Top-level group handles count down from -1. The loop ends when a group has no data
            // row under it, and expands only groups whose first data row passes the predicate.
            var group = -1;
            
            while (true)
            {
                // Returns the first data row under the group. A handle that is not a data row ends
                // the loop.
                var handle = gridView.GetDataRowHandleByGroupRowHandle(group);
                if (!gridView.IsDataRow(handle))
                    break;
                
                var index = gridView.GetDataSourceRowIndex(handle);
                // The cast throws when the stored item is not a T.
                var row = (T) sourceList[index];
                if (but(row))
                    gridView.SetRowExpanded(group, true, false);
                group--;
            }
        }

        /// <summary>
        /// Used by WriteToConfig and ApplyFromConfig.
        /// </summary>
        protected DXGridStateSerializer Serializer
        {
            get
            {
                // The serializer is made once from Name. A Name changed later is not reflected.
                if (serializer == null)
                    serializer = GetStateSerializer(Name);
                return serializer;
            }
        }
        
        /// <summary>
        /// A separate serializer that reads the current wrappers each time it is used, through the
        /// delegate.
        /// </summary>
        public DXGridStateSerializerForStat GetStateSerializerForStat()
        {
            return new DXGridStateSerializerForStat(() => columnWrappers.Values);
        }

        /// <summary>
        /// The delegate reads columnWrappers when called, so a serializer made before a later Init
        /// still sees the new wrappers.
        /// </summary>
        public DXGridStateSerializer GetStateSerializer(string name)
        {
            return new DXGridStateSerializer(this, () => columnWrappers.Values, name);
        }

        public DXGridStateSerializer GetStateSerializer()
        {
            return GetStateSerializer(Name);
        }

        /// <summary>
        /// Writes the current column state to the form configuration through the cached serializer.
        /// </summary>
        public virtual void WriteToConfig(FormConfig config)
        {
            Serializer.WriteToConfig(config);
        }

        public virtual void ApplyFromConfig(FormConfig config)
        {
            try
            {
                // Applying a saved layout changes columns and filters, and the counter mutes the
                // change notifications this would raise.
                initializationPending++;
                Serializer.ApplyFromConfig(config);
            }
            finally
            {
                initializationPending--;
            }
        }
        
        /// <summary>
        /// When true, the Ctrl+C handler below does nothing and copying is left to the grid.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool CopyWholeTableToClipboard { get; set; }

        /// <summary>
        /// Copies the focused cell's value, not its display text, on Ctrl+C.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.C && !CopyWholeTableToClipboard)
            {
                var value =
                    gridView.GetRowCellValue(gridView.FocusedRowHandle, gridView.FocusedColumn);
                // Copies the focused cell's value as text. Empty text leaves the clipboard alone,
                // and clipboard errors, such as the clipboard being locked by another process, are
                // ignored.
                var text = $"{value}";
                if (text.IsNotEmpty())
                {
                    try
                    {
                        Clipboard.SetText(text);
                    }
                    catch
                    { }
                }
            }
        }
        
        /// <summary>
        /// Link actions queued by hyperlink clicks, waiting for the timer tick.
        /// </summary>
        private Queue<HtmlLinkArgs> htmlLinkArgsQueue = new Queue<HtmlLinkArgs>();

        /// <summary>
        /// One queued HTML link click: the prefixed field name, the link target and the row object.
        /// </summary>
        private struct HtmlLinkArgs
        {
            public string Column;
            public string Action;
            public object Obj;
        }

        /// <summary>
        /// The focused row's object, or null when a group row or no row is focused.
        /// </summary>
        public object GetFocusedЭлемент()
        {
            return gridView.GetFocusedRow();
        }

        /// <summary>
        /// Same as SelectRow: it only focuses the first matching visible row.
        /// </summary>
        public bool SetFocusedЭлемент(object obj)
        {
            int? handle = GetRowHandle(obj);
            if (handle == null)
                return false;

            gridView.FocusedRowHandle = handle.Value;
            return true;
        }

        /// <summary>
        /// A null action is ignored. Each call adds another grid key handler.
        /// </summary>
        public void AttachToKeyPressPipe(Action<KeyEventArgs> action)
        {
            if (action == null)
                return;
            // Handlers added here are never removed, and each call adds another.
            gridControl.ProcessGridKey += (s, a) => action(a);
        }

        /// <summary>
        /// Exports for calculation, then reports the format.
        /// </summary>
        private void barButtonItemExport2xlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewExporter.ExportToXlsx();
            ExportClicked(this,"xlsx");            
        }

        /// <summary>
        /// Exports for printing, with each cell written as the wrapper's display text. Item1 is the
        /// wrapper key and Item2 the value.
        /// </summary>
        private void barButtonItemXlsxPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewExporter.ExportToXlsxText(
                new Costs.Controls.GridViewExporter.XlsxTextOptions
                {
                    FormatCellForText = x => columnWrappers?[x.Item1]
                        .GetValueDisplayText(x.Item2)
                });
            ExportClicked(this, "xlsx");
        }

        /// <summary>
        /// Each export below runs the exporter's method and then reports its format.
        /// </summary>
        private void barButtonItemExport2pdf_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewExporter.ExportToPdf();
            ExportClicked(this, "pdf");
        }

        private void barButtonItemExport2rtf_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewExporter.ExportToRtf();
            ExportClicked(this, "rtf");
        }

        private void barButtonItemExport2html_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewExporter.ExportToHtml();
            ExportClicked(this, "html");
        }

        private void barButtonItemExport2txt_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridViewExporter.ExportToTxt();
            ExportClicked(this, "txt");
        }

        /// <summary>
        /// Captures the view's group state through GroupsInfo.
        /// </summary>
        public IState SaveState()
        {
            return new Costs.Controls.GroupsInfo(gridView);
        }

        /// <summary>
        /// States of any other type are ignored.
        /// </summary>
        public void Restore(IState state)
        {
            (state as Costs.Controls.GroupsInfo)?.Restore(gridView);
        }

        /// <summary>
        /// Hides the column from the column menu and refreshes the chooser so its state matches.
        /// </summary>
        private void toolStripMenuItemHideColumn_Click(object sender, ItemClickEventArgs e)
        {
            if (columnUnderPopup != null)
            {
                columnUnderPopup.Visible = false;
                columnChooser.RefreshData();
            }
        }

        /// <summary>
        /// Groups by the column from the column menu and shows the group panel so the grouping is
        /// visible.
        /// </summary>
        private void barButtonItemДобавитьВГруппировку_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (columnUnderPopup == null)
                return;
            columnUnderPopup.Group();
            ShowGroupPanel = true;
        }

        /// <summary>
        /// Ungrouping does not hide the panel itself. OnEndGrouping hides it when no groups remain.
        /// </summary>
        private void barButtonItemУбратьГруппировку_ItemClick(object sender, ItemClickEventArgs e)
        {
            columnUnderPopup?.UnGroup();
        }

        /// <summary>
        /// Reads the modifier keys held at click time.
        /// </summary>
        private void barButtonItemУсловноеФорматирование_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Modifier shortcuts: Ctrl+Shift opens the expression editor, Shift lists the columns,
            // and Ctrl edits the last expression rule. A plain click opens the rule manager for
            // the focused column.
            if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
            {
                gridView.ShowUnboundExpressionEditor(gridView.Columns.FirstOrDefault());
            }
            else if (Control.ModifierKeys == Keys.Shift)
            {
                ShowAllowedColumnsMessageBox();
            }
            else if (Control.ModifierKeys == Keys.Control)
            {
                ShowEditorAndEditLastRuleBox();
            }
            else
            {
                var gridColumn = gridView.FocusedColumn;
                if (gridColumn == null)
                    return;
                gridColumn.ShowFormatRulesManager();
            }
        }


        /// <summary>
        /// Lists each column as its field name in brackets, its Name and its value type name, one
        /// per line.
        /// </summary>
        private void ShowAllowedColumnsMessageBox()
        {
            var args = new XtraMessageBoxArgs
            {
                Caption = "Доступные колонки (ctrl+c)",
                Text = string.Join("\n", Columns.Select(x => "[" + x.FieldName + "] " + x.Name + " ("+ x.ColumnType.Name + ")")),
                LookAndFeel = LookAndFeel,
                Owner = this,
            };
            XtraMessageBox.Show(args);
        }

        /// <summary>
        /// Edits the last expression rule's formula through an input box.
        /// </summary>
        private void ShowEditorAndEditLastRuleBox()
        {
            // Only expression rules count here. The last one in the list is edited in place.
            var rule = gridView.FormatRules.LastOrDefault(x => (x as FormatRuleBase)?.Rule is FormatConditionRuleExpression);
            if (rule == null)
            {
                var args = new XtraMessageBoxArgs
                {
                    Caption = "Нет формул",
                    Text = "В условиях форматирования нет ни одного варианта",
                    LookAndFeel = LookAndFeel,
                    Owner = this,
                };
                XtraMessageBox.Show(args);
                return;
            }

            // Safe to cast, since the search above only matched rules of this type.
            var condition = (FormatConditionRuleExpression) rule.Rule;

            var boxArgs = new XtraInputBoxArgs
            {
                Caption = "Замена последней формулы",
                Prompt = "Введите формулу",
                DefaultResponse = condition.Expression,
                LookAndFeel = LookAndFeel,
                Owner = this,
            };
            // A null result leaves the formula unchanged.
            var value = XtraInputBox.Show(boxArgs) as string;
            if (value != null)
            {
                condition.Expression = value;
            }
        }

        /// <summary>
        /// Shows the find panel for good, with find, clear and close buttons. Closing it clears the
        /// search text.
        /// </summary>
        public void ShowFindPanel(string nullPrompt = "Найти...")
        {
            gridView.OptionsFind.FindNullPrompt = nullPrompt;
            gridView.OptionsFind.AllowFindPanel = true;
            gridView.OptionsFind.AlwaysVisible = true;
            gridView.OptionsFind.ClearFindOnClose = true;
            gridView.OptionsFind.ShowClearButton = true;
            gridView.OptionsFind.ShowCloseButton = true;
            gridView.OptionsFind.ShowFindButton = true;
        }

        /// <summary>
        /// Runs when the grid rebuilds the find filter. Init and ApplyFromConfig mute it through
        /// the counter.
        /// </summary>
        private void GridView_SubstituteFilter(object sender, SubstituteFilterEventArgs e)
        {
            if (initializationPending != 0)
                return;

            // The text change is reported before the checks below, so clearing the filter is
            // reported too.
            HandleFindFilterTextChanged(sender as GridView, e.Filter == null);
            
            if (e.Filter == null)
                return;
            
            if (!gridView.IsFindPanelVisible)
                return;
            
            if (string.IsNullOrWhiteSpace(gridView.FindFilterText))
                return;
            
            FindFilterApplied?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Starts null, so the first report of a cleared filter differs from it and raises
        /// FindFilterChanged with "".
        /// </summary>
        private string _reportedSearchText;

        /// <summary>
        /// Reports the search text with null turned into "".
        /// </summary>
        private void HandleFindFilterTextChanged(GridView gridView, bool filterEmpty)
        {
            string newReportedSearchText;
            if (filterEmpty)
                newReportedSearchText = "";
            else
                newReportedSearchText = gridView.FindFilterText ?? "";
            
            // FindFilterChanged fires only when the text really changes. A null filter counts as
            // "".
            if (_reportedSearchText == newReportedSearchText)
                return;
            
            _reportedSearchText = newReportedSearchText;
            FindFilterChanged?.Invoke(gridView, newReportedSearchText);
        }

        /// <summary>
        /// Each handler goes through FireColumnsChanged, so Init and ApplyFromConfig stay silent.
        /// </summary>
        private void BindColumnCustomizationEvents()
        {
            gridView.ColumnChanged        += (a, b) => FireColumnsChanged();
            gridView.ColumnFilterChanged  += (a, b) => FireColumnsChanged();
            gridView.ColumnPositionChanged += (a, b) => FireColumnsChanged();
            gridView.EndGrouping          += (a, b) => FireColumnsChanged();
        }

        /// <summary>
        /// Raised for column edits, filter and position changes and grouping, except while the
        /// counter is non-zero.
        /// </summary>
        private void FireColumnsChanged()
        {
            if (initializationPending != 0)
                return;
            ColumnsCustomizationChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handle of the row pressed to start a row drag, or int.MinValue when there is none.
        /// </summary>
        private int _mouseDownHitRowHandle = int.MinValue;
        /// <summary>
        /// Handle of the row under the pointer during a row drag, or int.MinValue when the pointer
        /// is off the rows.
        /// </summary>
        private int _targetRowHandle = int.MinValue;

        /// <summary>
        /// Records the row pressed, so a following move with the left button down starts a drag.
        /// </summary>
        private void GridView_MouseDown_AllowRowsReorder(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridView.CalcHitInfo(e.Location);
            // The drag source is the row under the press. int.MinValue marks no drag.
            if (hit.InRow)
            {
                _mouseDownHitRowHandle = hit.RowHandle;
            }
            else
            {
                _mouseDownHitRowHandle = int.MinValue;
            }
        }

        /// <summary>
        /// Starts the drag on the first move with the left button held after a press on a row.
        /// </summary>
        private void GridView_MouseMove_AllowRowsReorder(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _mouseDownHitRowHandle != int.MinValue)
            {
                object dataRow = gridView.GetRow(_mouseDownHitRowHandle);
                if (dataRow != null)
                {
                    // DoDragDrop blocks until the drop ends. The row object is the payload, but
                    // the drop handler uses the stored handles instead.
                    gridControl.DoDragDrop(dataRow, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Updates the target row while dragging and always shows the move cursor.
        /// </summary>
        private void GridControl_DragOver_AllowRowsReorder(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            
            Point clientPoint = gridControl.PointToClient(new Point(e.X, e.Y));
            GridHitInfo hit = gridView.CalcHitInfo(clientPoint);
            if (hit.InRow)
            {
                _targetRowHandle = hit.RowHandle;
            }
            else
            {
                _targetRowHandle = int.MinValue;
            }
            // Repaints the whole grid so the marker line follows the pointer.
            gridControl.Invalidate();
        }

        /// <summary>
        /// Moves the dragged item from its position to the target position in sourceList.
        /// </summary>
        private void GridControl_DragDrop_AllowRowsReorder(object sender, DragEventArgs e)
        {
            try
            {
                if (_mouseDownHitRowHandle == int.MinValue || _targetRowHandle == int.MinValue)
                    return;

                Point clientPoint = gridControl.PointToClient(new Point(e.X, e.Y));
                GridHitInfo hit = gridView.CalcHitInfo(clientPoint);

                if (hit.InRow)
                {
                    // Row handles are used as source list indexes. This only holds while the grid
                    // is not sorted, grouped or filtered.
                    int fromHandle = _mouseDownHitRowHandle;
                    int toHandle = _targetRowHandle;

                    if (fromHandle == toHandle)
                        return;

                    // The target is clamped to 0 through Count, and since the item was removed
                    // first, Insert accepts Count.
                    if (toHandle > sourceList.Count)
                        toHandle = sourceList.Count;
                    if (toHandle < 0)
                        toHandle = 0;

                    object item = sourceList[fromHandle];
                    sourceList.RemoveAt(fromHandle);
                    // Moving index 1 to 4: after RemoveAt the items at 2 to 4 shift down, so
                    // Insert at 4 places the item right after the one that was at 4.
                    sourceList.Insert(toHandle, item);

                    // Subscribers renumber their order fields after the move, before focus moves
                    // to the new position.
                    RenumerateOrdersNeeded(this, EventArgs.Empty);

                    // Focus goes to the moved row's new position.
                    gridView.FocusedRowHandle = toHandle;
                }
            }
            finally
            {
                // The drag state is always reset, even on an early return, so the marker line goes
                // away.
                _mouseDownHitRowHandle = int.MinValue;
                _targetRowHandle = int.MinValue;
                gridControl.Invalidate();
            }
        }
        
        /// <summary>
        /// Draws the drop marker while a row drag has both a source and a target.
        /// </summary>
        private void GridControl_Paint_AllowRowsReorder(object sender, PaintEventArgs e)
        {
            if (_mouseDownHitRowHandle != int.MinValue && _targetRowHandle != int.MinValue)
            {
                var viewInfo = gridView.GetViewInfo() as GridViewInfo;
                if (viewInfo != null)
                {
                    // The target row is looked up in the info list by its row handle, and is
                    // null when that row is not on screen.
                    GridRowInfo targetRow = viewInfo.RowsInfo.FirstOrDefault(r => r.RowHandle == _targetRowHandle);
                    if (targetRow != null)
                    {
                        // A 2-pixel dark red line is drawn at the top edge of the target row,
                        // showing the item will be inserted before it.
                        int lineTopY = targetRow.Bounds.Top;
                        using (Pen redPen = new Pen(Color.DarkRed, 2))
                        {
                            e.Graphics.DrawLine(redPen,
                                targetRow.Bounds.Left, lineTopY,
                                targetRow.Bounds.Right, lineTopY);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The setter replaces mruManager with whatever DXGridViewMRUCommon returns for the key.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((string)null)]
        public string MruRegKey
        {
            get { return mruManager?.MruRegKey; }
            set { mruManager = DXGridViewMRUCommon.SetMruRegKey(value, barSubItemОткрытьСохранить, DesignMode); }
        }

        /// <summary>
        /// Saves the current view to a file through the shared MRU helpers.
        /// </summary>
        private void barButtonItemSaveViewAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            DXGridViewMRUCommon.barButtonItemSaveViewAs_ItemClick(this, saveFileDialog, mruManager, GetStateSerializer, GetStateSerializerForStat);
        }

        /// <summary>
        /// Opens a saved view file and applies it through a state serializer.
        /// </summary>
        private void barButtonItemOpenView_ItemClick(object sender, ItemClickEventArgs e)
        {
            DXGridViewMRUCommon.barButtonItemOpenView_ItemClick(this, openFileDialog, GetStateSerializer, sender, e);
        }

        /// <summary>
        /// Fills the open and save submenu when it pops up, including recent entries from
        /// mruManager.
        /// </summary>
        private void barSubItemОткрытьСохранить_Popup(object sender, EventArgs e)
        {
            DXGridViewMRUCommon.barSubItemОткрытьСохранить_Popup(this, mruManager, GetStateSerializer, barManager, barSubItemОткрытьСохранить, sender, e);
        }

        /// <summary>
        /// Delegates to the shared helper to shorten a path with the given ellipsis.
        /// </summary>
        private string EllipsisPath(string value, int maxLength, string ellipsis = " ... ")
        {
            return DXGridViewMRUCommon.EllipsisPath(value, maxLength, ellipsis);
        }

        /// <summary>
        /// Passed to the shared helper when the open and save submenu closes.
        /// </summary>
        private void barSubItemОткрытьСохранить_CloseUp(object sender, EventArgs e)
        {
            DXGridViewMRUCommon.barSubItemОткрытьСохранить_CloseUp(barSubItemОткрытьСохранить, sender, e);
        }

        /// <summary>
        /// Hides the export button, then frees the designer components container with all it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The export button is hidden before the components are freed.
            ControlHelper.SetVisible(exportToExcelButton, false);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, menus, split panel and grid, and subscribes most grid handlers. This
        /// runs before the constructor's own subscriptions, so these handlers fire first. The
        /// designer turns off column auto-population, hides the group panel and the open and save
        /// submenu, and wires the export dropdown's own click to the print export.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DXGridView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.gridView = new MirivexDXGridView();
            this.gridControl = new MirivexDXGridControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar = new DevExpress.XtraBars.Bar();
            this.ColumnsCustimizationShowItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportToExcelButton = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuExport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemExport2xlsx = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemXlsxPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport2pdf = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport2rtf = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport2html = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport2txt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemУсловноеФорматирование = new DevExpress.XtraBars.BarButtonItem();
            this.searchButton = new DevExpress.XtraBars.BarButtonItem();
            this.removeFiltersButton = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemОткрытьСохранить = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemSaveViewAs = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenView = new DevExpress.XtraBars.BarButtonItem();
            this.GroupPanelShowSwitch = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemУбратьГруппировку = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemСкрытьСтолбец = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemДобавитьВГруппировку = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopySummary = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.columnChooser = new ColumnChooser();
            this.timerForHtmlLink = new System.Windows.Forms.Timer(this.components);
            this.bottomPanelControl = new System.Windows.Forms.Panel();
            this.labelControlFilteredAndAllCount = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuGrouppedColumn = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuColumn = new DevExpress.XtraBars.PopupMenu(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.popupMenuSummary = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.bottomPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrouppedColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridView.Appearance.Row.Options.UseFont = true;
            this.gridView.GridControl = this.gridControl;
            this.gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowRowSizing = true;
            this.gridView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridView.OptionsLayout.StoreAppearance = true;
            this.gridView.OptionsLayout.StoreFormatRules = true;
            this.gridView.OptionsMenu.ShowConditionalFormattingItem = true;
            this.gridView.OptionsPrint.AutoWidth = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.GridViewCustomDrawColumnHeader);
            this.gridView.CustomDrawRowFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.GridViewCustomDrawRowFooterCell);
            this.gridView.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.GridViewCustomDrawFooterCell);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridViewPopupMenuShowing);
            this.gridView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.GridViewOnCustomSummaryCalculate);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridViewSelectionChanged);
            this.gridView.HiddenEditor += new System.EventHandler(this.GridViewHiddenEditor);
            this.gridView.ShownEditor += new System.EventHandler(this.GridViewShownEditor);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewFocusedRowChanged);
            this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridViewInvalidRowException);
            this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridViewValidateRow);
            this.gridView.CustomFilterDialog += new DevExpress.XtraGrid.Views.Grid.CustomFilterDialogEventHandler(this.GridViewCustomFilterDialog);
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridViewOnCustomUnboundColumnData);
            this.gridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.GridViewCustomRowFilter);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridViewCustomColumnDisplayText);
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridViewMouseDown);
            this.gridView.DoubleClick += new System.EventHandler(this.GridViewDoubleClick);
            this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridViewValidatingEditor);
            // 
            // gridControl
            // 
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.DxGridView = this.gridView;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(673, 416);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.GroupPanelShowSwitch,
            this.ColumnsCustimizationShowItem,
            this.exportToExcelButton,
            this.removeFiltersButton,
            this.searchButton,
            this.barButtonItemExport2xlsx,
            this.barButtonItemXlsxPrint,
            this.barButtonItemExport2pdf,
            this.barButtonItemExport2rtf,
            this.barButtonItemExport2html,
            this.barButtonItemExport2txt,
            this.barButtonItemУбратьГруппировку,
            this.barButtonItemСкрытьСтолбец,
            this.barButtonItemДобавитьВГруппировку,
            this.barButtonItemУсловноеФорматирование,
            this.barButtonItem2,
            this.barSubItemОткрытьСохранить,
            this.barButtonItemSaveViewAs,
            this.barButtonItemOpenView,
            this.barButtonItemCopySummary});
            this.barManager.MaxItemId = 30;
            // 
            // bar
            // 
            this.bar.BarName = "Tools";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ColumnsCustimizationShowItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportToExcelButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemУсловноеФорматирование),
            new DevExpress.XtraBars.LinkPersistInfo(this.searchButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeFiltersButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemОткрытьСохранить),
            new DevExpress.XtraBars.LinkPersistInfo(this.GroupPanelShowSwitch)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawBorder = false;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            this.bar.Text = "Tools";
            // 
            // ColumnsCustimizationShowItem
            // 
            this.ColumnsCustimizationShowItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ColumnsCustimizationShowItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ColumnsCustimizationShowItem.Caption = "Столбцы";
            this.ColumnsCustimizationShowItem.Description = "Показать/скрыть выбор столбцов";
            this.ColumnsCustimizationShowItem.Hint = "Показать/скрыть выбор столбцов";
            this.ColumnsCustimizationShowItem.Id = 3;
            this.ColumnsCustimizationShowItem.ImageOptions.Image = Costs.Controls.Properties.Resources.ColumnsButton;
            this.ColumnsCustimizationShowItem.Name = "ColumnsCustimizationShowItem";
            this.ColumnsCustimizationShowItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ColumnsCustimizationShowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ColumnsCustimizationShowItemClick);
            // 
            // exportToExcelButton
            // 
            this.exportToExcelButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.exportToExcelButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.exportToExcelButton.Description = "Выгрузить в Excel";
            this.exportToExcelButton.DropDownControl = this.popupMenuExport;
            this.exportToExcelButton.Hint = "Выгрузить в Excel для печати";
            this.exportToExcelButton.Id = 4;
            this.exportToExcelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("exportToExcelButton.ImageOptions.Image")));
            this.exportToExcelButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("exportToExcelButton.ImageOptions.LargeImage")));
            this.exportToExcelButton.Name = "exportToExcelButton";
            this.exportToExcelButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.exportToExcelButton.RememberLastCommand = true;
            this.exportToExcelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemXlsxPrint_ItemClick);
            // 
            // popupMenuExport
            // 
            this.popupMenuExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport2xlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemXlsxPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport2pdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport2rtf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport2html),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport2txt)});
            this.popupMenuExport.Manager = this.barManager;
            this.popupMenuExport.Name = "popupMenuExport";
            // 
            // barButtonItemExport2xlsx
            // 
            this.barButtonItemExport2xlsx.Caption = "Экспортировать в Excel для расчетов";
            this.barButtonItemExport2xlsx.Id = 9;
            this.barButtonItemExport2xlsx.ImageOptions.Image = Costs.Controls.Properties.Resources.excel;
            this.barButtonItemExport2xlsx.Name = "barButtonItemExport2xlsx";
            this.barButtonItemExport2xlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport2xlsx_ItemClick);
            // 
            // barButtonItemXlsxPrint
            // 
            this.barButtonItemXlsxPrint.Caption = "Экспортировать в Excel для печати";
            this.barButtonItemXlsxPrint.Id = 22;
            this.barButtonItemXlsxPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemXlsxPrint.ImageOptions.Image")));
            this.barButtonItemXlsxPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemXlsxPrint.ImageOptions.LargeImage")));
            this.barButtonItemXlsxPrint.Name = "barButtonItemXlsxPrint";
            this.barButtonItemXlsxPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemXlsxPrint_ItemClick);
            // 
            // barButtonItemExport2pdf
            // 
            this.barButtonItemExport2pdf.Caption = "Экспортировать в pdf";
            this.barButtonItemExport2pdf.Id = 10;
            this.barButtonItemExport2pdf.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2pdf.ImageOptions.Image")));
            this.barButtonItemExport2pdf.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2pdf.ImageOptions.LargeImage")));
            this.barButtonItemExport2pdf.Name = "barButtonItemExport2pdf";
            this.barButtonItemExport2pdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport2pdf_ItemClick);
            // 
            // barButtonItemExport2rtf
            // 
            this.barButtonItemExport2rtf.Caption = "Экспортировать в rtf";
            this.barButtonItemExport2rtf.Id = 11;
            this.barButtonItemExport2rtf.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2rtf.ImageOptions.Image")));
            this.barButtonItemExport2rtf.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2rtf.ImageOptions.LargeImage")));
            this.barButtonItemExport2rtf.Name = "barButtonItemExport2rtf";
            this.barButtonItemExport2rtf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport2rtf_ItemClick);
            // 
            // barButtonItemExport2html
            // 
            this.barButtonItemExport2html.Caption = "Экспортировать в html";
            this.barButtonItemExport2html.Id = 12;
            this.barButtonItemExport2html.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2html.ImageOptions.Image")));
            this.barButtonItemExport2html.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2html.ImageOptions.LargeImage")));
            this.barButtonItemExport2html.Name = "barButtonItemExport2html";
            this.barButtonItemExport2html.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport2html_ItemClick);
            // 
            // barButtonItemExport2txt
            // 
            this.barButtonItemExport2txt.Caption = "Экспортировать в txt";
            this.barButtonItemExport2txt.Id = 14;
            this.barButtonItemExport2txt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2txt.ImageOptions.Image")));
            this.barButtonItemExport2txt.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport2txt.ImageOptions.LargeImage")));
            this.barButtonItemExport2txt.Name = "barButtonItemExport2txt";
            this.barButtonItemExport2txt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport2txt_ItemClick);
            // 
            // barButtonItemУсловноеФорматирование
            // 
            this.barButtonItemУсловноеФорматирование.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemУсловноеФорматирование.Caption = "Условное форматирование";
            this.barButtonItemУсловноеФорматирование.Id = 21;
            this.barButtonItemУсловноеФорматирование.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemУсловноеФорматирование.ImageOptions.Image")));
            this.barButtonItemУсловноеФорматирование.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemУсловноеФорматирование.ImageOptions.LargeImage")));
            this.barButtonItemУсловноеФорматирование.Name = "barButtonItemУсловноеФорматирование";
            toolTipItem1.Text = "Условное форматирование";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemУсловноеФорматирование.SuperTip = superToolTip1;
            this.barButtonItemУсловноеФорматирование.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemУсловноеФорматирование_ItemClick);
            // 
            // searchButton
            // 
            this.searchButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.searchButton.Hint = "Найти по тексту";
            this.searchButton.Id = 6;
            this.searchButton.ImageOptions.Image = Costs.Controls.Properties.Resources.search_16;
            this.searchButton.Name = "searchButton";
            this.searchButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SearchButtonItemClick);
            // 
            // removeFiltersButton
            // 
            this.removeFiltersButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.removeFiltersButton.Enabled = false;
            this.removeFiltersButton.Hint = "Сбросить все фильтры";
            this.removeFiltersButton.Id = 5;
            this.removeFiltersButton.ImageOptions.Image = Costs.Controls.Properties.Resources.funnel2_remove1;
            this.removeFiltersButton.Name = "removeFiltersButton";
            this.removeFiltersButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveFiltersButtonItemClick);
            // 
            // barSubItemОткрытьСохранить
            // 
            this.barSubItemОткрытьСохранить.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barSubItemОткрытьСохранить.Id = 26;
            this.barSubItemОткрытьСохранить.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItemОткрытьСохранить.ImageOptions.Image")));
            this.barSubItemОткрытьСохранить.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItemОткрытьСохранить.ImageOptions.LargeImage")));
            this.barSubItemОткрытьСохранить.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveViewAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenView)});
            this.barSubItemОткрытьСохранить.Name = "barSubItemОткрытьСохранить";
            this.barSubItemОткрытьСохранить.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barSubItemОткрытьСохранить.Caption = "Сохранить фильтры";
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Text = "Отчеты";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Сохраните настроенные представления на диск.\r\nОткройте сохраненные представления с диска.";
            toolTipTitleItem2.LeftIndent = 6;
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barSubItemОткрытьСохранить.SuperTip = superToolTip2;
            this.barSubItemОткрытьСохранить.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barSubItemОткрытьСохранить.CloseUp += new System.EventHandler(this.barSubItemОткрытьСохранить_CloseUp);
            this.barSubItemОткрытьСохранить.Popup += new System.EventHandler(this.barSubItemОткрытьСохранить_Popup);
            // 
            // barButtonItemSaveViewAs
            // 
            this.barButtonItemSaveViewAs.Caption = "Сохранить как…";
            this.barButtonItemSaveViewAs.Id = 27;
            this.barButtonItemSaveViewAs.Name = "barButtonItemSaveViewAs";
            this.barButtonItemSaveViewAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveViewAs_ItemClick);
            // 
            // barButtonItemOpenView
            // 
            this.barButtonItemOpenView.Caption = "Открыть…";
            this.barButtonItemOpenView.Id = 28;
            this.barButtonItemOpenView.Name = "barButtonItemOpenView";
            this.barButtonItemOpenView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenView_ItemClick);
            // 
            // GroupPanelShowSwitch
            // 
            this.GroupPanelShowSwitch.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.GroupPanelShowSwitch.Hint = "Скрыть/показать область группировки";
            this.GroupPanelShowSwitch.Id = 2;
            this.GroupPanelShowSwitch.Name = "GroupPanelShowSwitch";
            this.GroupPanelShowSwitch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GroupPanelShowSwitchItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(673, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 474);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(673, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 443);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(673, 31);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 443);
            // 
            // barButtonItemУбратьГруппировку
            // 
            this.barButtonItemУбратьГруппировку.Caption = "Убрать группировку";
            this.barButtonItemУбратьГруппировку.Id = 15;
            this.barButtonItemУбратьГруппировку.Name = "barButtonItemУбратьГруппировку";
            this.barButtonItemУбратьГруппировку.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemУбратьГруппировку_ItemClick);
            // 
            // barButtonItemСкрытьСтолбец
            // 
            this.barButtonItemСкрытьСтолбец.Caption = "Скрыть столбец";
            this.barButtonItemСкрытьСтолбец.Id = 16;
            this.barButtonItemСкрытьСтолбец.Name = "barButtonItemСкрытьСтолбец";
            this.barButtonItemСкрытьСтолбец.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toolStripMenuItemHideColumn_Click);
            // 
            // barButtonItemДобавитьВГруппировку
            // 
            this.barButtonItemДобавитьВГруппировку.Caption = "Добавить в группировку";
            this.barButtonItemДобавитьВГруппировку.Id = 17;
            this.barButtonItemДобавитьВГруппировку.Name = "barButtonItemДобавитьВГруппировку";
            this.barButtonItemДобавитьВГруппировку.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemДобавитьВГруппировку_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "222";
            this.barButtonItem2.Id = 23;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItemCopySummary
            // 
            this.barButtonItemCopySummary.Caption = "Копировать значение";
            this.barButtonItemCopySummary.Id = 29;
            this.barButtonItemCopySummary.Name = "barButtonItemCopySummary";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 31);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.gridControl);
            this.splitContainer.Panel1.Text = "Grid";
            this.splitContainer.Panel2.Controls.Add(this.columnChooser);
            this.splitContainer.Panel2.Text = "ColumnChooserPanel";
            this.splitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainer.Size = new System.Drawing.Size(673, 416);
            this.splitContainer.SplitterPosition = 500;
            this.splitContainer.TabIndex = 5;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // columnChooser
            // 
            this.columnChooser.ColumnProvider = null;
            this.columnChooser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnChooser.Location = new System.Drawing.Point(0, 0);
            this.columnChooser.Name = "columnChooser";
            this.columnChooser.Size = new System.Drawing.Size(0, 0);
            this.columnChooser.TabIndex = 0;
            // 
            // timerForHtmlLink
            // 
            this.timerForHtmlLink.Interval = 40;
            // 
            // bottomPanelControl
            // 
            this.bottomPanelControl.Controls.Add(this.labelControlFilteredAndAllCount);
            this.bottomPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanelControl.Location = new System.Drawing.Point(0, 447);
            this.bottomPanelControl.Name = "bottomPanelControl";
            this.bottomPanelControl.Size = new System.Drawing.Size(673, 27);
            this.bottomPanelControl.TabIndex = 19;
            this.bottomPanelControl.Visible = false;
            // 
            // labelControlFilteredAndAllCount
            // 
            this.labelControlFilteredAndAllCount.Location = new System.Drawing.Point(7, 6);
            this.labelControlFilteredAndAllCount.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.labelControlFilteredAndAllCount.Name = "labelControlFilteredAndAllCount";
            this.labelControlFilteredAndAllCount.Size = new System.Drawing.Size(171, 13);
            this.labelControlFilteredAndAllCount.TabIndex = 0;
            this.labelControlFilteredAndAllCount.Text = "Показано {0} из {1} загруженных";
            // 
            // popupMenuGrouppedColumn
            // 
            this.popupMenuGrouppedColumn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemУбратьГруппировку)});
            this.popupMenuGrouppedColumn.Manager = this.barManager;
            this.popupMenuGrouppedColumn.Name = "popupMenuGrouppedColumn";
            // 
            // popupMenuColumn
            // 
            this.popupMenuColumn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemСкрытьСтолбец),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemДобавитьВГруппировку)});
            this.popupMenuColumn.Manager = this.barManager;
            this.popupMenuColumn.Name = "popupMenuColumn";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Отчет Эконом-эксперт|*.ee";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "Отчет Эконом-эксперт|*.ee";
            // 
            // popupMenuSummary
            // 
            this.popupMenuSummary.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopySummary)});
            this.popupMenuSummary.Manager = this.barManager;
            this.popupMenuSummary.Name = "popupMenuSummary";
            // 
            // DXGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.bottomPanelControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DXGridView";
            this.Size = new System.Drawing.Size(673, 474);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.bottomPanelControl.ResumeLayout(false);
            this.bottomPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrouppedColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
