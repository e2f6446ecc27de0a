/*
 * Wraps a DevExpress grid in a user control whose columns are all unbound and keyed by caption.
 * Each column is backed by a column data adapter that an Add...Column method creates and returns
 * to the caller for binding. The grid reads cell values through gridView_CustomUnboundColumnData,
 * edits flow back through gridView_ValidatingEditor and SetValueToSource, and custom sorting goes
 * through the same adapter's Compare, so columnAdaptersMap is the state every path shares. Bind
 * must supply a BindingList before rows are read, because GetRow and the style handlers cast
 * gridControl.DataSource to IBindingList. On top of this sit a toolbar with add and delete
 * drop-downs, a context menu copied into the grid menu, check-box headers, row and cell styling,
 * error icons, custom summaries and xlsx export, with most user actions reported through events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Costs.Controls;
using Costs.Controls.EditableDxGrid.RepositoryItems;
using Mirivex.Clr;
using Mirivex.Clr.Collections;
using Mirivex.UICommon;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.DXGrid.DXGridCustomization;
using Mirivex.Controls.Utility;
using Mirivex.Controls.Config;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.Controls.EditableDxGrid.RepositoryItems;
using Mirivex.Domain;
using Mirivex.WindowsNative;

namespace Mirivex.Controls.EditableDxGrid
{
    /// <summary>
    /// Implements ISerializableGrid and IConfigurable by handing WriteToConfig and ApplyFromConfig
    /// to the serializer built in the constructor; the rest of its behaviour is driven by the
    /// caption-keyed maps and lists declared further down.
    /// </summary>
    public class EditableDXGridView : XtraUserControl, ISerializableGrid, IConfigurable
    {
        /// <summary>
        /// Created once in the constructor with a factory that returns an empty column-wrapper
        /// list; every config read and write goes through it.
        /// </summary>
        private readonly DXGridStateSerializer serializer;
        /// <summary>
        /// Bold copy of the row font, built once after InitializeComponent has set that font, and
        /// reused for every bold cell in gridView_RowCellStyle.
        /// </summary>
        private readonly Font boldFont;

        public EditableDXGridView()
        {
            // Must run first, because every field used below, including gridView, AddButtonMenu
            // and the row font, is created there.
            InitializeComponent();

            // Name is read at this point, so the value passed is the one InitializeComponent just
            // assigned, not a name a hosting form may set afterwards.
            serializer = new DXGridStateSerializer(this, () => new List<ColumnWrapper>(), Name);

            // Every column is unbound, so cell values come only from this handler; without it the
            // cells would stay empty.
            gridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;
            gridView.CustomDrawCell += gridView_CustomDrawCell;
            gridView.CustomDrawRowIndicator += gridView_CustomDrawRowIndicator;
            gridView.CellValueChanged += gridView_CellValueChanged;
            gridView.RowCellStyle += gridView_RowCellStyle;
            gridView.RowStyle += GridViewOnRowStyle;
            gridView.CustomSummaryCalculate += gridView_CustomSummaryCalculate;
            gridView.CustomColumnSort += gridView_CustomColumnSort;
            // ValidatingEditor is where edited values are written back to the row objects, and
            // HiddenEditor then refreshes the view so all unbound cells are read again.
            gridView.ValidatingEditor += gridView_ValidatingEditor;
            gridView.HiddenEditor += gridView_HiddenEditor;
            gridView.ShowingEditor += GridViewOnShowingEditor;
            gridView.CustomDrawColumnHeader += GridViewOnCustomDrawColumnHeader;
            // MouseUp is used for check-column headers, so that a click on such a header toggles
            // the whole column.
            gridView.MouseUp += GridViewOnMouseUp;
            // Overrides the designer's ShowForFocusedCell, so editor buttons are drawn in every
            // cell and not only in the focused one.
            gridView.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            // The copy item is built by CreateBarButtonItem, so a click raises ToolBarItemClicked
            // with this caption before addCopyBarButtonItem_ItemClick raises AddCopyClicked.
            var addCopyBarButtonItem = CreateBarButtonItem("Добавить копию");
            addCopyBarButtonItem.Name = "addCopyBarButtonItem";
            addCopyBarButtonItem.ItemClick += addCopyBarButtonItem_ItemClick;
            AddButtonMenu.ItemLinks.Add(addCopyBarButtonItem);
            boldFont = new Font(gridView.Appearance.Row.Font, FontStyle.Bold);
            gridView.FocusedRowChanged += OnFocusedRowChanged;
        }

        /// <summary>
        /// Turns the add button from a drop-down into a plain button, which hides AddButtonMenu and
        /// any items added to it. It also drops the add-copy entry from the context menu, so
        /// AppendMenu no longer copies that entry into the grid's user menu.
        /// </summary>
        protected void HideAddItemMenu()
        {
            addBarButtonItem.ButtonStyle = BarButtonStyle.Default;
            contextMenu.Items.Remove(addCopyContextMenu);
        }

        public void CloseEditor()
        {
            gridView.CloseEditor();
        }

        /// <summary>
        /// Adds an item to the add button's drop-down. A click raises both the given handler and
        /// ToolBarItemClicked with the caption. The caption also becomes the item name, so two
        /// items with the same caption share a name.
        /// </summary>
        public BarButtonItem ExtendAddButton(string caption, ItemClickEventHandler handler)
        {
	        BarButtonItem item = CreateBarButtonItem(caption);
	        item.Name = caption;
	        item.ItemClick += handler;
	        AddButtonMenu.ItemLinks.Add(item);
	        return item;
        }

        /// <summary>
        /// Every item made here reports its caption through ToolBarItemClicked when clicked, in
        /// addition to any handler the caller attaches later.
        /// </summary>
        protected BarButtonItem CreateBarButtonItem(string caption)
        {
	        var bbi = new BarButtonItem() { Caption = caption };
	        bbi.ItemClick += (s, e) => BarButtonItemClicked(caption);
	        return bbi;
        }

        /// <summary>
        /// Raised by RefreshLookups; each lookup column subscribes to it so that it can refill its
        /// item list.
        /// </summary>
        public event EventHandler NeedRefreshLookup;
        public event EventHandler AddClicked;
        public event BeforeDeleteRowEventHandler BeforeDelete;
        public event EventHandler DeleteClicked;
        public event EventHandler DeleteSeveralClicked;
        public event EventHandler AddCopyClicked;
        public event ListChangedEventHandler ListChanged;
        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;
        public event EventHandler<GridSetDataEventArgs<bool>> CheckColumnValueChanged; 
        /// <summary>
        /// Sets the list as the data source and forwards its ListChanged to this control's
        /// ListChanged. The other members cast DataSource to IBindingList, so this must be called
        /// before rows are read or drawn.
        /// </summary>
        public void Bind<T>(BindingList<T> list)
        {
            gridControl.DataSource = list;
            list.ListChanged += List_ListChanged;
        }

        /// <summary>
        /// Re-raises the event with this control as the sender, so subscribers see the control
        /// rather than the list.
        /// </summary>
        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChanged != null)
            {
                ListChanged(this, e);
            }
        }

        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var callback = CellValueChanged;
            if (callback != null)
                callback(this, e);
        }

        /// <summary>
        /// Hit-testing the release point lets a click on a check column's header act as check-all
        /// or clear-all; clicks anywhere else are left to the grid.
        /// </summary>
        private void GridViewOnMouseUp(object sender, MouseEventArgs args)
        {
            GridHitInfo hitInfo = gridView.CalcHitInfo(args.Location);
            if (hitInfo.InColumn && IsCheckColumn(hitInfo.Column))
                RevertColumnCheckState(hitInfo.Column);
        }

        /// <summary>
        /// Computes the new value once from the current header state, then writes it to the source
        /// object of every visible row through the column's adapter. Example: with visible values
        /// true, false, false the header reads as checked, so all three become false; with all
        /// false they all become true. Rows hidden by a filter are not touched. BeginSort and
        /// EndSort, kept paired by the finally, hold back re-sorting until every write is done.
        /// </summary>
        private void RevertColumnCheckState(GridColumn column)
        {
            bool state = !GetColumnState(column);
            gridView.BeginSort();
            try
            {
                string caption = column.Caption;
                foreach (int rowHandle in VisibleRowHandles())
                {
                    var dataAdapter = columnAdaptersMap[caption];
                    if (dataAdapter != null)
                    {
						// Row handles are converted to data-source indices because GetRow indexes
						// the bound list directly.
						dataAdapter.SetValue(caption, GetRow(gridView.GetDataSourceRowIndex(rowHandle)), state);
					}
                }
            }
            finally
            {
                gridView.EndSort();
            }
        }

        /// <summary>
        /// Replaces the header of a check column with a check box that shows GetColumnState. Other
        /// headers, and check columns whose editor is missing or is not a check editor, keep the
        /// default drawing because Handled stays false.
        /// </summary>
        private void GridViewOnCustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs args)
        {
            args.Handled = false;
            if (IsCheckColumn(args.Column))
            {
                var repository = args.Column.ColumnEdit;
                if (repository == null)
                    return;

                var viewInfo = repository.CreateViewInfo() as CheckEditViewInfo;
                var painter = repository.CreatePainter() as CheckEditPainter;
                if (viewInfo == null || painter == null)
                    return;

                // The caption is cleared before the default draw, so only the header background
                // and borders are painted and the check box can be drawn over the full header
                // bounds.
                args.Info.Caption = "";
                args.DefaultDraw();
                viewInfo.EditValue = GetColumnState(args.Column);
                viewInfo.Bounds = args.Bounds;
                viewInfo.CalcViewInfo(args.Graphics);
                // The GraphicsCache wraps the header's Graphics for the painter and is disposed
                // right after drawing.
                var info = new ControlGraphicsInfoArgs(viewInfo, new GraphicsCache(args.Graphics), viewInfo.Bounds);
                painter.Draw(info);
                info.Cache.Dispose();
                args.Handled = true;
            }
        }

        /// <summary>
        /// True when at least one visible row holds exactly true. Null, false or any non-bool value
        /// counts as unchecked, and an empty or fully filtered grid yields false.
        /// </summary>
        private bool GetColumnState(GridColumn column)
        {
            return VisibleRowHandles().Any(x => Equals(true, gridView.GetRowCellValue(x, column)));
        }
        
        /// <summary>
        /// Check columns are recognised by caption, which matches how AddCheckColumn records them.
        /// </summary>
        private bool IsCheckColumn(GridColumn column)
        {
            if (column == null)
                return false;

            return checkColumnCaptions.Contains(column.Caption);
        }

        /// <summary>
        /// Lazily walks the visible rows from visible index 0, following GetNextVisibleRow until
        /// the grid returns an invalid handle. Because it is lazy, each enumeration reflects the
        /// grid at the moment it runs, and an empty grid yields nothing.
        /// </summary>
        private IEnumerable<int> VisibleRowHandles()
        {
            int visibleIndex = 0;
            int rowHandle = gridView.GetVisibleRowHandle(visibleIndex);
            while (rowHandle != GridControl.InvalidRowHandle)
            {
                yield return rowHandle;
                visibleIndex = gridView.GetNextVisibleRow(visibleIndex);
                rowHandle = gridView.GetVisibleRowHandle(visibleIndex);
            }
        }

        /// <summary>
        /// rowIndex is a data-source index and is mapped to a row handle before the row is
        /// refreshed.
        /// </summary>
        public void InvalidateRow(int rowIndex)
        {
            gridView.RefreshRow(gridView.GetRowHandle(rowIndex));
        }

        /// <summary>
        /// Appends the button to the end of the toolbar without hooking ToolBarItemClicked, so the
        /// caller must handle ItemClick itself; the positioned overload below does hook it.
        /// </summary>
        public BarButtonItem CreateBarButton(string caption)
        {
            var button = new BarButtonItem(barManager, caption);
            bar.AddItem(button);
            return button;
        }

        public BarButtonItem CreateBarButton(string caption, int position)
        {
            var button = new BarButtonItem(barManager, caption);
            // position counts the existing links, so 0 puts the button before the add button. The
            // true argument makes this link begin a new group.
            bar.LinksPersistInfo.Insert(position, new LinkPersistInfo(button, true));
            button.ItemClick += (s, e) => BarButtonItemClicked(caption);
            return button;
        }

        public ToolStripMenuItem CreateContextMenuButton(string caption, bool separator = false)
        {
            if (separator)
                contextMenu.Items.Add(new ToolStripSeparator());

            var button = new ToolStripMenuItem(caption);
            contextMenu.Items.Add(button);
            return button;
        }

        /// <summary>
        /// When a separator is requested it takes position and the button goes right after it.
        /// Example: position 2 with a separator gives the separator at 2 and the button at 3.
        /// </summary>
        public ToolStripMenuItem CreateContextMenuButton(string caption, int position, bool separator = false)
        {
            if (separator)
                contextMenu.Items.Insert(position, new ToolStripSeparator());

            var button = new ToolStripMenuItem(caption);
            contextMenu.Items.Insert(position + (separator ? 1 : 0), button);
            return button;
        }

        /// <summary>
        /// An edit in an unbound column does not reach the row object on its own, so the new value
        /// is written to the focused row's source object here, before the editor closes.
        /// </summary>
        private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            SetValueToSource(gridView.GetFocusedRow(), e.Value);
        }
        /// <summary>
        /// Always targets the focused column's adapter, so it only fits calls made while the edited
        /// cell is focused. A null row, as when nothing is focused, or a caption without an adapter
        /// makes it do nothing.
        /// </summary>
        private void SetValueToSource(object gridRow, object cellValue)
        {
            if (gridRow == null)
                return;

            string caption = gridView.FocusedColumn.Caption;
            var dataAdapter = columnAdaptersMap[caption];
            if (dataAdapter != null)
            {
                dataAdapter.SetValue(caption, gridRow, cellValue);
            }
        }

        /// <summary>
        /// Only reads are served here; writes go through ValidatingEditor and the editor callbacks.
        /// GetRow turns an out-of-range list index into null, and that null is passed on to the
        /// adapter.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                var dataAdapter = columnAdaptersMap[e.Column.Caption];
                if (dataAdapter != null)
                {
                    e.Value = dataAdapter.GetValue(e.Column.Caption, GetRow(e.ListSourceRowIndex));
                }
            }
        }

        /// <summary>
        /// Called only for columns whose SortMode is Custom, such as the decimal, int, long and
        /// object columns. The order then comes from the adapter's Compare on the two cell values;
        /// columns without an adapter keep the grid's own comparison.
        /// </summary>
        private void gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs args)
        {
            var dataAdapter = columnAdaptersMap[args.Column.Caption];
            if (dataAdapter == null)
                return;
            args.Result = dataAdapter.Compare(args.Value1, args.Value2);
            args.Handled = true;
        }

        public IBindingList GetAllRows()
        {
            return (IBindingList)gridControl.DataSource;
        }

        /// <summary>
        /// Returns null for any index outside the list, such as -1 or Count, so callers passing a
        /// handle's source index can test for null.
        /// </summary>
        public object GetRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= ((IBindingList) gridControl.DataSource).Count)
                return null;
            return ((IBindingList) gridControl.DataSource)[rowIndex];
        }

        /// <summary>
        /// The cell holds whatever the adapter returns, under a String unbound type, so ordering is
        /// handed to the adapter's Compare through the Custom sort mode; decimals is passed on to
        /// the adapter.
        /// </summary>
        public IColumnDataBinder<decimal?> AddDecimalColumn(string caption, int? decimals)
        {
            var column = AddColumn(caption, HorzAlignment.Far, true);
            column.UnboundType = UnboundColumnType.String;
            column.DisplayFormat.FormatString = GetFormatString<decimal>();
            column.DisplayFormat.Format = new GridFormatProvider();
            column.SortMode = ColumnSortMode.Custom;
            var dataAdapter = new DecimalColumnDataAdapter(decimals);
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

		/// <summary>
		/// Uses a date editor and a plain adapter, and unlike the numeric columns it keeps the
		/// value sort set by AddColumn.
		/// </summary>
		public IColumnDataBinder<DateTime?> AddDateTimeColumn(string caption)
		{
			var column = AddColumn(caption, HorzAlignment.Far, true);
            column.UnboundType = UnboundColumnType.DateTime;
            AddRepositoryItem(new RepositoryItemDateEdit(), column);
            var dataAdapter = new SimpleColumnDataAdapter<DateTime?>();
            columnAdaptersMap.Add(caption, dataAdapter);
			return dataAdapter;
		}

		/// <summary>
		/// Has the same shape as the long column: a String unbound type, adapter-driven sorting and
		/// no editor of its own, so the grid's default editor applies.
		/// </summary>
		public IColumnDataBinder<int?> AddIntColumn(string caption)
		{
			var column = AddColumn(caption, HorzAlignment.Far, true);
            column.UnboundType = UnboundColumnType.String;
            column.SortMode = ColumnSortMode.Custom;
			var dataAdapter = new IntColumnDataAdapter();
			columnAdaptersMap.Add(caption, dataAdapter);
			return dataAdapter;
		}

		public IColumnDataBinder<long?> AddLongColumn(string caption)
		{
			var column = AddColumn(caption, HorzAlignment.Far, true);
            column.UnboundType = UnboundColumnType.String;
            column.SortMode = ColumnSortMode.Custom;
			var dataAdapter = new LongColumnDataAdapter();
			columnAdaptersMap.Add(caption, dataAdapter);
			return dataAdapter;
		}

        /// <summary>
        /// Builds a check-box column that is moved to the front and listed in checkColumnCaptions,
        /// so its header becomes a toggle-all check box. Each write through the adapter raises
        /// CheckColumnValueChanged via AfterSetData. With useCaptionAsCellText the caption is drawn
        /// in each cell with the box on the far side; otherwise only the box shows.
        /// </summary>
        public IColumnDataBinder<bool> AddCheckColumn(string caption, bool useCaptionAsCellText)
        {
            var column = AddColumn(caption, HorzAlignment.Far, true);
            column.UnboundType = UnboundColumnType.Boolean;
            column.Width = 50;
            column.ToolTip = caption;
            // Set after AddColumn has placed the column last, so the most recently added check
            // column takes the first position.
            column.VisibleIndex = 0;
            if (useCaptionAsCellText)
            {
                column.ColumnEdit = new RepositoryItemCheckEdit() {Caption = caption, GlyphAlignment = HorzAlignment.Far}; 
            }
            else
            {
                column.ColumnEdit = new RepositoryItemCheckEdit() { Caption = string.Empty };
            }
            // Posting on every value change commits a click at once, instead of waiting until the
            // cell loses focus.
            column.ColumnEdit.EditValueChanged += (sender, eventArgs) => gridView.PostEditor();
            checkColumnCaptions.Add(caption);
            var dataAdapter = new SimpleColumnDataAdapter<bool>();
            columnAdaptersMap.Add(caption, dataAdapter);
            dataAdapter.AfterSetData += OnCheckColumnValueChanged;
            return dataAdapter;
        }

        public IColumnDataBinder<string> AddStringColumn(string caption)
        {
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.String;
            var dataAdapter = new StringColumnDataAdapter();
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

        /// <summary>
        /// A nullable bool column without a check editor, so its header does not toggle the column
        /// and it uses the grid's default editing.
        /// </summary>
        public IColumnDataBinder<bool?> AddBoolColumn(string caption)
        {
	        var column = AddColumn(caption, HorzAlignment.Near, true);
	        column.UnboundType = UnboundColumnType.Boolean;
	        var dataAdapter = new BoolColumnDataAdapter();
	        columnAdaptersMap.Add(caption, dataAdapter);
	        return dataAdapter;
        }

        /// <summary>
        /// Uses a word-wrapping memo editor; rows grow to show every line only when RowAutoHeight
        /// is turned on.
        /// </summary>
        public IColumnDataBinder<string> AddMultilineStringColumn(string caption)
        {
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.String;
            var repository = new RepositoryItemMemoEdit();
            repository.WordWrap = true;
            AddRepositoryItem(repository, column);
            var dataAdapter = new StringColumnDataAdapter();
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

        /// <summary>
        /// The handler gets the focused row object, not the cell text. With a null handler or no
        /// focused row the click is left to the editor's default behaviour; otherwise Handled keeps
        /// the editor from opening the link itself.
        /// </summary>
        public IColumnDataBinder<string> AddLinkColumn(string caption, Action<object> handler)
        {
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.String;
            var localHandler = handler;
            var repository = new RepositoryItemHyperLinkEdit 
            { 
                SingleClick = true,
                StartLinkOnClickingEmptySpace = false
            };
            // необходимо перекидывать на открытие ссылки только если кликнули на саму ссылку
            repository.OpenLink += (s, a) =>
            {
                if (localHandler == null)
                    return;
                object row = GetSelectedRow();
                if (row == null)
                    return;
                a.Handled = true;
                localHandler(row);
            };
            AddRepositoryItem(repository, column);
            var dataAdapter = new StringColumnDataAdapter();
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

        /// <summary>
        /// Builds a read-only column that shows values through the given format, or through
        /// GetFormatString when none is given, and sorts through the adapter's Compare.
        /// </summary>
        public IColumnDataBinder<TField> AddObjectColumn<TField>(string caption, string format = null)
        {
            var column = AddColumn(caption, HorzAlignment.Near, false);
            column.UnboundType = UnboundColumnType.Object;
            column.DisplayFormat.FormatString = format ?? GetFormatString<TField>();
            column.DisplayFormat.Format = new GridFormatProvider();
            column.SortMode = ColumnSortMode.Custom;
            ColumnDataAdapterBase<TField> dataAdapter = new SimpleColumnDataAdapter<TField>();
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

        public IColumnDataBinder<TEnum?> AddEnumColumn<TEnum>(string caption) where TEnum : struct, IComparable
        {
            // Passes a filter that excludes no enum members.
            return AddEnumColumn<TEnum>(caption, x => false);
        }

        /// <summary>
        /// exclude removes enum members from the editor's list. valueToStringConverter, shared by
        /// the editor and the adapter, turns values into text, and allowNull lets the editor offer
        /// an empty choice. Clearing sets the editing value to null. The list is filled in the
        /// control's Load handler, so a column added after the control has loaded is not filled by
        /// it.
        /// </summary>
        public IColumnDataBinder<TEnum?> AddEnumColumn<TEnum>(string caption, Func<TEnum, bool> exclude,
            Func<TEnum?, string> valueToStringConverter = null, bool allowNull = true) where TEnum : struct, IComparable
        {
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.Object;
            var repositoryItem = new EnumRepositoryItem<TEnum>(exclude, valueToStringConverter, allowNull);
            repositoryItem.ClearClicked += (sender, args) => gridView.EditingValue = null;
            AddRepositoryItem(repositoryItem, column);
            Load += (sender, args) => repositoryItem.Fill();
            var dataAdapter = new EnumColumnDataAdapter<TEnum>(valueToStringConverter);
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

        /// <summary>
        /// Builds a lookup column whose editor takes its items from itemsProvider and its
        /// dictionary from lookupCreator. A chosen entity is written to the focused row's source
        /// first and only then passed to OnRowEntityChoosed, so that callback sees the updated row.
        /// The item list is filled on Load and again on every RefreshLookups call.
        /// </summary>
        public IColumnDataBinder<TComponent> AddLookupColumn<TComponent>(string caption,
            Func<IEnumerable<TComponent>> itemsProvider, Func<ILookupDictionary<TComponent>> lookupCreator,
            bool comboButton,
            ButtonPredefines dictionaryButtonStyle = ButtonPredefines.Combo,
            string nullText = "Не выбрано",
            bool textEdit = false, Size popupFormSize = default(Size),
            Func<IColumnDataAdapter, GridView, TComponent> valueSelector = null, 
            Action<object, TComponent> OnRowEntityChoosed = null) where TComponent : class
        {
            var dataAdapter = new SimpleColumnDataAdapter<TComponent>();
            columnAdaptersMap.Add(caption, dataAdapter);
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.Object;
            column.SortMode = GetSortMode<TComponent>();

            // Evaluated each time the editor asks, so it reads the row focused at that moment; an
            // out-of-range row index gives a null row. A supplied valueSelector replaces the
            // adapter read entirely.
            Func<TComponent> valueProvider = () => valueSelector == null 
                                                       ? dataAdapter.GetValue(caption, GetRow(gridView.GetFocusedDataSourceRowIndex())) as TComponent
                                                       : valueSelector(dataAdapter, gridView);
            
            var repositoryItem = new LookupRepositoryItem<TComponent>(itemsProvider, lookupCreator, valueProvider,
                comboButton,
                dictionaryButtonStyle,
                nullText, textEdit,
                popupFormSize);
            // Clearing also closes the editor and updates the current row, so the null is
            // committed at once instead of staying in an open editor.
            repositoryItem.ClearClicked += (sender, args) =>
            {
                gridView.EditingValue = null;
                gridView.CloseEditor();
                gridView.UpdateCurrentRow();
            };
	        repositoryItem.EntityChoosed += (sender, args) => SetValueToSource(gridView.GetFocusedRow(), args.Value);
            if (OnRowEntityChoosed != null)
            {
                repositoryItem.EntityChoosed += (s, a) => OnRowEntityChoosed(gridView.GetFocusedRow(), a.Value);
            }
            AddRepositoryItem(repositoryItem, column);
            Load += (sender, args) => repositoryItem.FillItemList();
	        NeedRefreshLookup += (s, a) => repositoryItem.FillItemList();
            return dataAdapter;
        }

		/// <summary>
		/// Sorts by value when T implements IComparable and by display text otherwise, as chosen by
		/// GetSortMode; toClass and toGiu are handed to the adapter unchanged.
		/// </summary>
		public IColumnDataBinder<T> AddClassColumn<T>(string caption,
			Func<decimal?, T> toClass, Func<T, string> toGiu)
			where T : class
		{
			var column = AddColumn(caption, HorzAlignment.Near, true);
			column.UnboundType = UnboundColumnType.Object;
			column.SortMode = GetSortMode<T>();
			ClassColumnDataAdapter<T> dataAdapter = new ClassColumnDataAdapter<T>(toClass, toGiu);
			columnAdaptersMap.Add(caption, dataAdapter);
			return dataAdapter;
		}

        /// <summary>
        /// Like AddClassColumn, but it has no class constraint and keeps the value sort mode set by
        /// AddColumn.
        /// </summary>
        public IColumnDataBinder<TElement> AddCustomConvertColumn<TElement>(string caption,
            Func<decimal?, TElement> toClass, Func<TElement, string> toGui)
        {
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.Object;
            var dataAdapter = new CustomConvertColumnDataAdapter<TElement>(toClass, toGui);
            columnAdaptersMap.Add(caption, dataAdapter);
            return dataAdapter;
        }

        /// <summary>
        /// The editor's value callback first closes any open editor and updates the row so a
        /// pending edit is stored, then reads the typed value from the focused row. When the editor
        /// reports a new entity, it is written to the focused row and the editor is closed again so
        /// the grid shows the result.
        /// </summary>
        public IColumnDataBinder<TElement> AddCustomConvertWithEditorColumn<TElement>(string caption, 
            Func<decimal?, TElement> toClass, Func<TElement, string> toGui,
            Func<IInLineEditor<TElement>> editorProvider, string nullText = "", bool allowTextEdit = true) 
            where TElement : class
        {
            var column = AddColumn(caption, HorzAlignment.Near, true);
            column.UnboundType = UnboundColumnType.Object;
            var dataAdapter = new CustomConvertColumnDataAdapter<TElement>(toClass, toGui);
            columnAdaptersMap.Add(caption, dataAdapter);
            var repository = new EditorRepositoryItem<TElement>(() =>
            {
                gridView.CloseEditor();
                gridView.UpdateCurrentRow();
                return dataAdapter.GetTypedValue(caption, GetRow(gridView.GetFocusedDataSourceRowIndex()));
            }, editorProvider, nullText, allowTextEdit);
            repository.EntityChanged += (sender, args) =>
            {
                SetValueToSource(gridView.GetFocusedRow(), args.Value);
                gridView.CloseEditor();
                gridView.UpdateCurrentRow();
            };
            AddRepositoryItem(repository, column);
            return dataAdapter;
        }

        /// <summary>
        /// Removes the grid column and its adapter, looking the column up by field name, which
        /// AddColumn sets to the caption. Entries in checkColumnCaptions, boldColumns and
        /// summarizersMap stay as they are.
        /// </summary>
        public void RemoveColumn(string caption)
        {
            gridView.Columns.Remove(gridView.Columns[caption]);
            columnAdaptersMap.Remove(caption);
        }

		/// <summary>
		/// Types that implement IComparable sort by value; any other type sorts by its displayed
		/// text.
		/// </summary>
		private static ColumnSortMode GetSortMode<TComponent>() where TComponent : class
		{
			Type type = typeof(TComponent);
			if (typeof(IComparable).IsAssignableFrom(type))
				return ColumnSortMode.Value;
			return ColumnSortMode.DisplayText;
		}

        /// <summary>
        /// Stores the column object rather than the caption, so the bold style applies to this
        /// exact column instance.
        /// </summary>
        public void SetColumnBold(string caption)
        {
            GridColumn columnToSet = gridView.Columns[caption];
            boldColumns.Add(columnToSet);
        }

        public void ReadOnly(string caption)
        {
            gridView.Columns[caption].OptionsColumn.AllowEdit = false;
        }

        public void NoSort(string caption)
        {
            gridView.Columns[caption].OptionsColumn.AllowSort = DefaultBoolean.False;
        }

        public void Fix(string caption)
        {
            gridView.Columns[caption].Fixed = FixedStyle.Left;
        }

        /// <summary>
        /// Clears any existing sort, leaving this column as the only sort key.
        /// </summary>
        public void DefaultSort(string caption, ColumnSortOrder order)
        {
            GridColumn columnToSet = gridView.Columns[caption];
            gridView.SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(columnToSet, order) });
        }

        /// <summary>
        /// Shows the footer, registers the summarizer under the caption, and adds two custom
        /// summaries: a group summary shown under this column in group footers, and a total in the
        /// column's footer. Both are computed by gridView_CustomSummaryCalculate with the same
        /// summarizer instance.
        /// </summary>
        public void SetColumnSummary(string caption, ISummarizer summarizer)
        {
            GridColumn columnToSetSummary = gridView.Columns[caption];
            gridView.OptionsView.ShowFooter = true;

            summarizersMap.Add(caption, summarizer);

            var item = new GridGroupSummaryItem
            {
                FieldName = caption,
                SummaryType = SummaryItemType.Custom,
                DisplayFormat = GetFormatString<decimal>(),
                Format =  new GridFormatProvider(),
                ShowInGroupColumnFooter = columnToSetSummary
            };

            gridView.GroupSummary.Add(item);
            columnToSetSummary.Summary.Add(SummaryItemType.Custom, columnToSetSummary.FieldName, GetFormatString<decimal>());
        }

        /// <summary>
        /// Common setup for every column kind. Both the field name and the caption are set to the
        /// caption, which is the key every map and handler uses. The column is appended after the
        /// existing ones, with filtering off and value sorting on, and callers then adjust its
        /// type, editor and sort mode.
        /// </summary>
        private GridColumn AddColumn(string caption, HorzAlignment alignment, bool editable)
        {
            var column = gridView.Columns.AddField(caption);
            column.Caption = caption;
            column.Visible = true;
            column.UnboundType = UnboundColumnType.Object;
            // Count already includes the column just added, so this index lands past every
            // existing column.
            column.VisibleIndex = gridView.Columns.Count;
            column.AppearanceCell.TextOptions.HAlignment = alignment;
            column.OptionsColumn.AllowEdit = editable;
            column.OptionsColumn.TabStop = true;
            column.OptionsFilter.AllowFilter = false;
            column.OptionsColumn.AllowSort = DefaultBoolean.True;
            column.SortMode = ColumnSortMode.Value;
            return column;
        }

        /// <summary>
        /// Only decimal and decimal? get the numeric pattern, which uses a group separator and two
        /// to five fraction digits: in the invariant culture 1234.5 formats as 1,234.50 and
        /// 0.123456 as 0.12346. Every other type uses a plain {0}.
        /// </summary>
        private static string GetFormatString<TField>()
        {
            var result = "{0}";
            if (typeof(TField) == typeof(decimal) || typeof(TField) == typeof(decimal?))
            {
                result = "{0:#,0.00###}";
            }
            return result;
        }

        /// <summary>
        /// Every lookup column subscribed in AddLookupColumn refills its list; with no lookup
        /// columns nothing happens.
        /// </summary>
        public void RefreshLookups()
        {
            if (NeedRefreshLookup != null)
                NeedRefreshLookup(this, new EventArgs());
        }

        /// <summary>
        /// Maps each column's caption to its adapter. The handlers treat a null result as a column
        /// without an adapter and skip it.
        /// </summary>
        private Mirivex.Clr.Collections.AutoDictionary<string, IColumnDataAdapter> columnAdaptersMap = new Mirivex.Clr.Collections.AutoDictionary<string, IColumnDataAdapter>();
        /// <summary>
        /// Maps a caption to its summarizer; filled by SetColumnSummary and read during summary
        /// calculation.
        /// </summary>
        private Mirivex.Clr.Collections.AutoDictionary<string, ISummarizer> summarizersMap = new Mirivex.Clr.Collections.AutoDictionary<string, ISummarizer>();
        /// <summary>
        /// Captions of the columns whose header acts as a toggle-all check box.
        /// </summary>
        private List<string> checkColumnCaptions = new List<string>();
        private List<GridColumn> boldColumns = new List<GridColumn>();
        /// <summary>
        /// Cells in bold columns whose value equals this marker keep the normal font.
        /// </summary>
        private const string NOT_EVELUATED_CELLVALUE = "???";

        /// <summary>
        /// Initialised with empty handlers, so these events can be raised without a null check.
        /// </summary>
        public event EventHandler<GetRowStyleArgs> GetRowStyle = (_, __) => { };
        public event EventHandler<GetCellStyleArgs> GetCellStyle = (_, __) => { };
        public event EventHandler<CancelShowEditorArgs> ShowEditor = (_, __) => { };
        public event FocusedRowChangedEventHandler FocusedRowChanged = (_, __) => { };

        public void RefreshData()
        {
            gridView.RefreshData();
        }

        /// <summary>
        /// The item is added to the grid control's repository collection as well as being set as
        /// the column's editor.
        /// </summary>
        private void AddRepositoryItem(RepositoryItem repositoryItem, GridColumn column)
        {
            gridControl.RepositoryItems.Add(repositoryItem);
            column.ColumnEdit = repositoryItem;
        }

        /// <summary>
        /// Lets subscribers veto editing per row and field: the focused row's source object and the
        /// field name go out in CancelShowEditorArgs, and its Cancel flag is copied back.
        /// </summary>
        private void GridViewOnShowingEditor(object sender, CancelEventArgs args)
        {
            CancelShowEditorArgs cancelArgs = new CancelShowEditorArgs(GetRow(gridView.GetFocusedDataSourceRowIndex()), gridView.FocusedColumn.FieldName);
            ShowEditor(this, cancelArgs);
            args.Cancel = cancelArgs.Cancel;
        }

        /// <summary>
        /// Re-reads all unbound values after an edit, so every cell, not only the edited one, shows
        /// what the adapters now return.
        /// </summary>
        private void gridView_HiddenEditor(object sender, EventArgs e)
        {
            
            gridView.RefreshData();
        }

        /// <summary>
        /// Handles only GridSummaryItem summaries. One summarizer serves both the group and the
        /// total summaries: Start resets it, each Calculate adds e.Row, and Finalize publishes
        /// SummaryResult. When a caption has no summarizer, the total is marked ready at once so
        /// the grid stops asking.
        /// </summary>
        private void gridView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {

            GridSummaryItem item = e.Item as GridSummaryItem;

            if (item == null)
            {
                return;
            }
            
            ISummarizer summarizer = summarizersMap[item.FieldName];

            if (summarizer == null)
            {
                e.TotalValueReady = true;
                return;
            }

            switch (e.SummaryProcess)
            {
                case CustomSummaryProcess.Start:
                    summarizer.StartSummary();
                    break;
                case CustomSummaryProcess.Calculate:
                    summarizer.AddToSummary(e.Row);
                    break;
                case CustomSummaryProcess.Finalize:
                    e.TotalValue = summarizer.SummaryResult;
                    break;
                default:
                    // Any other process value is rejected with an exception.
                    throw new ArgumentOutOfRangeException();
            }

        }

        /// <summary>
        /// Applies bold first, then the caller's cell style. A handle whose source index falls
        /// outside the bound list gets only the bold step.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (boldColumns.Contains(e.Column) && !Equals(e.CellValue, NOT_EVELUATED_CELLVALUE))
            {
                e.Appearance.Font = boldFont;
            }
            int sourceIndex = gridView.GetDataSourceRowIndex(e.RowHandle);
            if (sourceIndex < 0 || sourceIndex >= ((IBindingList) gridControl.DataSource).Count) return;

            // Subscribers receive the source object and the caption. A null Style leaves the
            // appearance unchanged, and each colour is applied only when it is set.
            var args = new GetCellStyleArgs(GetRow(sourceIndex), e.Column.Caption);
            GetCellStyle(this, args);
            var style = args.Style;
            if (style == null)
                return;

            if (style.BackgroundColor.HasValue)
            {
                e.Appearance.BackColor = GetBackcolor(e.RowHandle, style.BackgroundColor.Value);
            }
            if (style.ForeColor.HasValue)
            {
                e.Appearance.ForeColor = style.ForeColor.Value;
            }
        }
        
        // get backcolor for selected rows
        private Color GetBackcolor(int rowHandle, Color color)
        {
            // Unselected rows keep the requested colour; selected rows get a darker shade from
            // ColorHelper.MakeDarker, so the selection still shows.
            if (!gridView.IsRowSelected(rowHandle))
                return color;

            return ColorHelper.MakeDarker(color, 50);
        }

        /// <summary>
        /// Row-style subscribers get the grid's row object for the handle, unlike the cell style,
        /// which gets the bound list item; only a background colour is taken from the result.
        /// </summary>
        private void GridViewOnRowStyle(object sender, RowStyleEventArgs args)
        {
            var actualArgs = new GetRowStyleArgs(gridView.GetRow(args.RowHandle));
            GetRowStyle(this, actualArgs);
            Color? color = actualArgs.With(x => x.Style).WithStruct(x => x.BackgroundColor);
            if (color != null)
                args.Appearance.BackColor = GetBackcolor(args.RowHandle, color.Value);
        }

        public object GetSelectedRow()
        {
            return gridView.GetFocusedRow();
        }

        internal string GetCurrentEditedCellText()
        {
            return gridView.GetFocusedDisplayText();
        }

        internal string GetCurrentEditedCellFieldName()
        {
            return gridView.FocusedColumn.With(x => x.FieldName) ?? "";
        }

        internal string GetFocusedColumn()
        {
            return gridView.FocusedColumn.With(x => x.Caption);
        }

        public void SetFocusedRowIndex(int index)
        {
            gridView.FocusedRowHandle = gridView.GetRowHandle(index);
        }

        public void RefreshEditor()
        {
            gridView.RefreshEditor(true);
        }

        /// <summary>
        /// Returns rows only in check-box selection mode and an empty list otherwise. Each selected
        /// row is cast to T, so a row of another type throws.
        /// </summary>
        public List<T> GetCheckedItems<T>()
        {
            if (gridView.OptionsSelection.MultiSelectMode != GridMultiSelectMode.CheckBoxRowSelect)
                return new List<T>();

            return gridView.GetSelectedRows().Select(x => gridView.GetRow(x)).Cast<T>().ToList();
        }

        /// <summary>
        /// Treats every selected row as a DomainObjectRow&lt;T&gt; and unwraps its Value; any other
        /// row type throws on the cast.
        /// </summary>
        public List<T> GetSelectedValues<T>() where T : class
        {
            return gridView.GetSelectedRows().Select(x => gridView.GetRow(x)).Cast<DomainObjectRow<T>>().Select(x => x.Value).ToList();
        }

        public List<T> GetAllValues<T>() where T : class
        {
            return GetAllValuesInner<T>().ToList();
        }

        /// <summary>
        /// Walks indices 0 to DataRowCount - 1 through their row handles. A row that is not a
        /// DomainObjectRow&lt;T&gt; becomes null through the as cast and then fails when Value is
        /// read.
        /// </summary>
        private IEnumerable<T> GetAllValuesInner<T>() where T : class
        {
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                var row = gridView.GetRow(gridView.GetRowHandle(i));
                yield return (row as DomainObjectRow<T>).Value;
            }
        }

        public GridColumnCollection Columns
        {
            get { return gridView.Columns; }
        }

        public bool RowAutoHeight
        {
            get { return gridView.OptionsView.RowAutoHeight; }
            set { gridView.OptionsView.RowAutoHeight = value; }
        }

        /// <summary>
        /// Gives the caller the underlying DevExpress view for settings this wrapper does not
        /// expose.
        /// </summary>
        public void SetupDevexpressGridView(Action<GridView> setup)
        {
            setup((GridView)gridView);
        }

        /// <summary>
        /// Always false, and assignments are ignored; the group panel is turned off in
        /// InitializeComponent.
        /// </summary>
        public bool ShowGroupPanel
        {
            get { return false; } 
            set {}
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool TopBarVisible
        {
            get { return bar.Visible;  }
            set { bar.Visible = value; }
        }

        /// <summary>
        /// True only when multi-select is on and rows are chosen through check boxes, the same mode
        /// GetCheckedItems requires.
        /// </summary>
        public bool CheckBoxSelectMode
        {
            get
            {
                return gridView.OptionsSelection.MultiSelect &&
                    gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
            }
        }

        /// <summary>
        /// Touches only the row indicator, and only for rows whose source implements
        /// IDXDataErrorInfo and reports a non-empty error. The indicator is drawn without its usual
        /// image, then the error icon is centred. For a 20 by 18 area and a 16 by 16 icon the
        /// inflate amounts are -2 and -1, shrinking the rectangle to the icon's size around the
        /// same centre.
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (!e.Info.IsRowIndicator)
                return;

            ErrorInfo errInfo = new ErrorInfo();
            var rowIndex = gridView.GetDataSourceRowIndex(e.RowHandle);
            if (rowIndex < 0)
                return;

            var row = GetRow(rowIndex) as IDXDataErrorInfo;
            if (row == null)
                return;

            row.GetError(errInfo);
            if (string.IsNullOrEmpty(errInfo.ErrorText))
                return;

            e.Info.ImageIndex = -1;
            e.Painter.DrawObject(e.Info);
            e.Handled = true;

            Image image = DXErrorProvider.GetErrorIconInternal(errInfo.ErrorType);
            Rectangle defaultRect = e.Bounds;
            defaultRect.Inflate((image.Width - defaultRect.Width) / 2, (image.Height - defaultRect.Height) / 2);
            e.Graphics.DrawImageUnscaled(image, defaultRect);
        }

        /// <summary>
        /// Marks a cell with an error icon and tooltip text when the row's source reports an error
        /// for the column's caption. Handled stays false, so the grid still draws the cell using
        /// the updated view info.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            ErrorInfo errInfo = new ErrorInfo();
            // A negative source index makes GetRow return null, so no error check is made for that
            // row.
            var row = GetRow(gridView.GetDataSourceRowIndex(e.RowHandle)) as IDXDataErrorInfo;
            if (row == null)
                return;

            row.GetPropertyError(e.Column.Caption, errInfo);

            if (!string.IsNullOrEmpty(errInfo.ErrorText))
            {
                BaseEditViewInfo info = ((GridCellInfo)e.Cell).ViewInfo;
                info.ErrorIconText = errInfo.ErrorText;
                info.ShowErrorIcon = true;
                info.FillBackground = true;
                info.ErrorIcon = DXErrorProvider.GetErrorIconInternal(errInfo.ErrorType);
                info.CalcViewInfo(e.Graphics);
            }
        }

        private void GridViewInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Prevent beep sound.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// Allows only the User menu type, and only while the toolbar is visible; that menu
        /// receives copies of contextMenu's items. Column, summary, group and row menus are
        /// suppressed, and an unexpected menu type throws.
        /// </summary>
        private void GridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            e.Allow = false;

            switch (e.MenuType)
            {
                case GridMenuType.User:
                    if (!TopBarVisible)
                        break;
                    AppendMenu(e.Menu, contextMenu);
                    e.Allow = true;
                    break;
                case GridMenuType.Column:
                case GridMenuType.Summary:
                case GridMenuType.Group:
                case GridMenuType.Row:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Copies items from the strip into the grid menu, turning each separator into BeginGroup
        /// on the next item. wasSeparator starts true, so the first item opens a group; consecutive
        /// separators collapse into one, and a trailing separator adds nothing. Each copy clicks
        /// its original through PerformClick, so the original Click handler runs, and takes the
        /// original's Enabled state at the moment the menu opens. A null, empty or disabled strip
        /// adds nothing.
        /// </summary>
        private void AppendMenu(GridViewMenu menu, ContextMenuStrip menuStrip)
        {
            if (menuStrip != null && menuStrip.Items.Count > 0 && menuStrip.Enabled)
            {
                bool wasSeparator = true;
                foreach (ToolStripItem menuItem in menuStrip.Items)
                {
                    var toolStripItem = menuItem as ToolStripItem;
                    if (toolStripItem as ToolStripSeparator != null)
                    {
                        wasSeparator = true;
                    }
                    else
                    {
                        var winMenuItem = new DevExpress.Utils.Menu.DXMenuItem(
                            menuItem.Text, (sender, args) => toolStripItem.PerformClick(), menuItem.Image);
                        winMenuItem.Enabled = toolStripItem.Enabled;
                        winMenuItem.BeginGroup = wasSeparator;
                        wasSeparator = false;
                        menu.Items.Add(winMenuItem);
                    }
                }
            }
        }

        private void GridViewCustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            DrawFooterCell(e);
        }

        private void GridViewCustomDrawRowFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            DrawFooterCell(e);
        }

        /// <summary>
        /// Draws the footer text in a bold copy of the column's cell font, vertically centred,
        /// inside bounds pulled in by 3 pixels horizontally and 1 pixel vertically; Handled stops
        /// the default text drawing.
        /// </summary>
        private void DrawFooterCell(FooterCellCustomDrawEventArgs e)
        {
            // Draws the bottom text.
            

            StringFormat stringFormat =
                new StringFormat(e.Column.AppearanceCell.TextOptions.GetStringFormat());

            stringFormat.LineAlignment = StringAlignment.Center;

            var font = e.Column.AppearanceCell.GetFont();
            font = new Font(font.FontFamily, font.Size, font.Style | FontStyle.Bold, font.Unit);

            var bounds = e.Bounds;
            bounds.Inflate(-3, -1);
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText, bounds, font, stringFormat);
            e.Handled = true;
        }

        

        private void ExportToExcelButtonItemClick(object sender, ItemClickEventArgs e)
        {
            ExportToExcel();
        }

        /// <summary>
        /// Exports to a new temporary file under the reports path, and stops if ExportToXlsx
        /// returns null. Otherwise the file is opened with its associated application; if that
        /// fails, the containing folder is opened instead.
        /// </summary>
        private void ExportToExcel()
        {
            var fileName = DirectoryAndFileUtilities.GetTemporaryFile("Отчет", "xlsx", DirectoryAndFileUtilities.ReportsPath);
            fileName = gridView.ExportToXlsx(fileName, GlobalFormObjects.Log, GlobalFormObjects.ReportCreatorUi);
            if (fileName == null)
                return;

            if (!DirectoryAndFileUtilities.OpenFileViaAssociatedApp(fileName))
                DirectoryAndFileUtilities.OpenContainingDirectory(fileName);
        }

        protected DialogResult MessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show(message, caption, buttons, icon, defaultButton);
        }

        private void SearchButtonItemClick(object sender, ItemClickEventArgs e)
        {
            gridView.ShowFindPanel();
        }

        /// <summary>
        /// Every item that reports through here passes its caption, so ToolBarItemClicked
        /// subscribers tell items apart by caption.
        /// </summary>
        private void BarButtonItemClicked(string caption)
        {
            ToolBarItemClicked(this, caption);
        }

        public event ObjectHandler<string> ToolBarItemClicked = (_, __) => { };

        /// <summary>
        /// Raises AddClicked first, then ToolBarItemClicked with the add button's caption.
        /// </summary>
        private void addBarButtonItem_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            if (AddClicked != null)
                AddClicked(this, new EventArgs());
            BarButtonItemClicked(addBarButtonItem.Caption);
        }

        /// <summary>
        /// Lets subscribers cancel a deletion. The caller reads the returned Cancel flag, which
        /// with no subscribers keeps whatever value args was created with.
        /// </summary>
        public bool OnBeforeDelete(BeforeDeleteRowEventArgs args)
        {
            if (BeforeDelete != null)
                BeforeDelete(this, args);

            return args.Cancel;
        }

        private void deleteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DeleteClicked != null)
                DeleteClicked(this, new EventArgs());
            BarButtonItemClicked(deleteBarButtonItem.Caption);
        }

        private void barButtonItemУдалитьНесколько_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DeleteSeveralClicked != null)
                DeleteSeveralClicked(this, EventArgs.Empty);
            BarButtonItemClicked(barButtonItemУдалитьНесколько.Caption);
        }

        /// <summary>
        /// Raises only AddCopyClicked; ToolBarItemClicked for this item comes from the handler that
        /// CreateBarButtonItem attached.
        /// </summary>
        private void addCopyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AddCopyClicked != null)
                AddCopyClicked(this, new EventArgs());
        }

        /// <summary>
        /// The context menu entries raise the same events as their toolbar counterparts, but not
        /// ToolBarItemClicked.
        /// </summary>
        private void addContextMenu_Click(object sender, EventArgs e)
        {
            if (AddClicked != null)
                AddClicked(this, new EventArgs());
        }

        private void addCopyContextMenu_Click(object sender, EventArgs e)
        {
            if (AddCopyClicked != null)
                AddCopyClicked(this, new EventArgs());
        }

        private void deleteContextMenu_Click(object sender, EventArgs e)
        {
            if (DeleteClicked != null)
                DeleteClicked(this, new EventArgs());
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        private void OnCheckColumnValueChanged(object sender, GridSetDataEventArgs<bool> args)
        {
            if(CheckColumnValueChanged!=null)
                CheckColumnValueChanged(this, args); 
        }

        /// <summary>
        /// Passes on the original sender, the inner grid view, rather than this control.
        /// </summary>
        private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs args)
        {
            FocusedRowChanged(sender, args);
        }

        public void WriteToConfig(FormConfig config)
        {
            serializer.WriteToConfig(config);
        }

        public void ApplyFromConfig(FormConfig config)
        {
            serializer.ApplyFromConfig(config);
        }

        /// <summary>
        /// Pairs with EndUpdate to suspend the view's data processing during batch changes, so
        /// every BeginUpdate needs a matching EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            gridView.BeginDataUpdate();
        }

        public void EndUpdate()
        {
            gridView.EndDataUpdate();
        }

        public void PostEditor()
        {
            gridView.PostEditor();
        }

        private System.ComponentModel.IContainer components;
        private MirivexDXGridControl gridControl;
        private MirivexDXGridView gridView;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar;
        private DevExpress.XtraBars.BarButtonItem exportToExcelButton;
        private DevExpress.XtraBars.BarButtonItem searchButton;
        private DevExpress.XtraBars.PopupMenu AddButtonMenu;
        /// <summary>
        /// Protected so derived controls can add items; whatever it holds is copied into the grid's
        /// user menu by AppendMenu.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem addContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addCopyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private DevExpress.XtraBars.BarButtonItem addBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem deleteBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemУдалитьНесколько;
        private DevExpress.XtraBars.PopupMenu deletePopupMenu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid view and control and the toolbar with add, delete, search and export
        /// buttons. It also builds the add and delete drop-down menus and the context menu whose
        /// items AppendMenu later copies into the grid's own menu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditableDXGridView));
            this.gridView = new MirivexDXGridView();
            this.gridControl = new MirivexDXGridControl();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.bar = new DevExpress.XtraBars.Bar();
            this.addBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AddButtonMenu = new DevExpress.XtraBars.PopupMenu();
            this.deleteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemУдалитьНесколько = new DevExpress.XtraBars.BarButtonItem();
            this.searchButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportToExcelButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.addContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.addCopyContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePopupMenu = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddButtonMenu)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deletePopupMenu)).BeginInit();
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
            this.gridView.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.CustomDrawRowFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.GridViewCustomDrawRowFooterCell);
            this.gridView.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.GridViewCustomDrawFooterCell);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridViewPopupMenuShowing);
            this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridViewInvalidRowException);
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.DxGridView = this.gridView;
            this.gridControl.Location = new System.Drawing.Point(0, 31);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(673, 443);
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
            this.exportToExcelButton,
            this.searchButton,
            this.addBarButtonItem,
            this.deleteBarButtonItem,
            this.barButtonItemУдалитьНесколько});
            this.barManager.MaxItemId = 13;
            // 
            // bar
            // 
            this.bar.BarName = "Tools";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.searchButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportToExcelButton)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawBorder = false;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            this.bar.Text = "Tools";
            // 
            // addBarButtonItem
            // 
            this.addBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.addBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.addBarButtonItem.Caption = "Добавить";
            this.addBarButtonItem.DropDownControl = this.AddButtonMenu;
            this.addBarButtonItem.Glyph = global::Costs.Controls.Properties.Resources.add_16_2;
            this.addBarButtonItem.Id = 9;
            this.addBarButtonItem.Name = "addBarButtonItem";
            this.addBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.addBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addBarButtonItem_ItemClick_1);
            // 
            // AddButtonMenu
            // 
            this.AddButtonMenu.Manager = this.barManager;
            this.AddButtonMenu.Name = "AddButtonMenu";
            // 
            // deleteBarButtonItem
            // 
            this.deleteBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.deleteBarButtonItem.Caption = "Удалить";
            this.deleteBarButtonItem.DropDownControl = this.deletePopupMenu;
            this.deleteBarButtonItem.Glyph = global::Costs.Controls.Properties.Resources.delete_16_1;
            this.deleteBarButtonItem.Id = 10;
            this.deleteBarButtonItem.Name = "deleteBarButtonItem";
            this.deleteBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteBarButtonItem_ItemClick);
            // 
            // barButtonItemУдалитьНесколько
            // 
            this.barButtonItemУдалитьНесколько.Caption = "Удалить несколько";
            this.barButtonItemУдалитьНесколько.Glyph = global::Costs.Controls.Properties.Resources.DeleteList2_16x16;
            this.barButtonItemУдалитьНесколько.Id = 12;
            this.barButtonItemУдалитьНесколько.Name = "barButtonItemУдалитьНесколько";
            this.barButtonItemУдалитьНесколько.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemУдалитьНесколько.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemУдалитьНесколько_ItemClick);
            // 
            // searchButton
            // 
            this.searchButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.searchButton.Glyph = global::Costs.Controls.Properties.Resources.search_16;
            this.searchButton.Hint = "Найти по тексту";
            this.searchButton.Id = 6;
            this.searchButton.Name = "searchButton";
            this.searchButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SearchButtonItemClick);
            // 
            // exportToExcelButton
            // 
            this.exportToExcelButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.exportToExcelButton.Description = "Выгрузить в Excel";
            this.exportToExcelButton.Glyph = global::Costs.Controls.Properties.Resources.excel;
            this.exportToExcelButton.Hint = "Выгрузить в excel";
            this.exportToExcelButton.Id = 4;
            this.exportToExcelButton.Name = "exportToExcelButton";
            this.exportToExcelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcelButtonItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(673, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 474);
            this.barDockControlBottom.Size = new System.Drawing.Size(673, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 443);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(673, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 443);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContextMenu,
            this.addCopyContextMenu,
            this.deleteContextMenu,
            this.toolStripSeparator1,
            this.toolStripMenuItem1});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(167, 98);
            this.contextMenu.Text = "Добавить";
            // 
            // addContextMenu
            // 
            this.addContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("addContextMenu.Image")));
            this.addContextMenu.Name = "addContextMenu";
            this.addContextMenu.Size = new System.Drawing.Size(166, 22);
            this.addContextMenu.Text = "Добавить";
            this.addContextMenu.Click += new System.EventHandler(this.addContextMenu_Click);
            // 
            // addCopyContextMenu
            // 
            this.addCopyContextMenu.Name = "addCopyContextMenu";
            this.addCopyContextMenu.Size = new System.Drawing.Size(166, 22);
            this.addCopyContextMenu.Text = "Добавить копию";
            this.addCopyContextMenu.Click += new System.EventHandler(this.addCopyContextMenu_Click);
            // 
            // deleteContextMenu
            // 
            this.deleteContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("deleteContextMenu.Image")));
            this.deleteContextMenu.Name = "deleteContextMenu";
            this.deleteContextMenu.Size = new System.Drawing.Size(166, 22);
            this.deleteContextMenu.Text = "Удалить";
            this.deleteContextMenu.Click += new System.EventHandler(this.deleteContextMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::Costs.Controls.Properties.Resources.excel;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem1.Text = "Экспорт в excel";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // deletePopupMenu
            // 
            this.deletePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemУдалитьНесколько)});
            this.deletePopupMenu.Manager = this.barManager;
            this.deletePopupMenu.Name = "deletePopupMenu";
            // 
            // EditableDXGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EditableDXGridView";
            this.Size = new System.Drawing.Size(673, 474);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddButtonMenu)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deletePopupMenu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
