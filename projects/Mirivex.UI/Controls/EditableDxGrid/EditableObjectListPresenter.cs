/*
 * Drives an editable DevExpress grid over a list of objects of type T. Each object is wrapped in a
 * DomainObjectRow, and the rows are kept in a BindingList that the grid is bound to. Each fluent
 * column method adds a grid column, adds a column map to the shared GridConfiguration and usually
 * adds a matching column to a ColumnBuilder. It then records that column as current, so that
 * following modifier calls such as ReadOnly, Summary or DisableIf apply to it. Cell reads and
 * writes pass through data adapters back to the row by column caption. The grid's add, copy,
 * delete and multi-delete buttons change the row list and then raise ValueChanged with the
 * collected objects and their validity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Collections;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GenericListView;
using Mirivex.UICommon;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.EditableDxGrid.RepositoryItems;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Costs.Controls.EditableDxGrid.RepositoryItems;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.BindingManager;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.Printing;



namespace Mirivex.Controls.EditableDxGrid
{
    /// <summary>
    /// Modifier calls act on the most recently added column, so each modifier must follow the
    /// column method it belongs to. The optional key selector lets rows be found and replaced by
    /// key.
    /// </summary>
    public class EditableObjectListPresenter<T> : IEditableObjectListPresenter<T> where T : class
    {
        /// <summary>
        /// Builds columns over ListElement wrappers. It is used only to set up the pick list shown
        /// by RequestDeleteSeveral, so column methods that skip it leave their column out of that
        /// dialog.
        /// </summary>
        private readonly ColumnBuilder<ListElement<T>> columnBuilder = new ColumnBuilder<ListElement<T>>();
        protected readonly EditableDXGridView grid;
        /// <summary>
        /// The constructor binds the grid to this list, so adding or removing entries here changes
        /// the rows the grid shows.
        /// </summary>
        protected BindingList<DomainObjectRow<T>> rows = new BindingList<DomainObjectRow<T>>();
        /// <summary>
        /// Holds the column maps, disable and visibility conditions, styles and validators. Every
        /// DomainObjectRow built here receives it.
        /// </summary>
        protected GridConfiguration<T> gridConfiguration = new GridConfiguration<T>();
        /// <summary>
        /// The column that modifier calls act on. It stays null until the first column method runs,
        /// which is what EnsureHasLastColumn checks.
        /// </summary>
        private ColumnMapInfo<T> lastColumnInfo;
        /// <summary>
        /// When this is null, SelectRow does nothing and UpdateRecord fails its CheckNotNull check.
        /// </summary>
        private Func<T, Object> keySelector;

        #region Column DSL

        /// <summary>
        /// Marks both the map and the grid column read-only. Only property-backed columns have a
        /// PropertyMap, so calling this right after CalcLink or CalcDecimal throws.
        /// </summary>
        public EditableObjectListPresenter<T> ReadOnly()
        {
            EnsureHasLastColumn();
            if (lastColumnInfo.PropertyMap == null)
            {
                throw new ApplicationException($"Колонка не редактируемая");
            }
            lastColumnInfo.PropertyMap.ReadOnly = true;
            grid.ReadOnly(lastColumnInfo.Caption);
            return this;
        }

        /// <summary>
        /// Turns sorting off in both the grid and the delete dialog's column.
        /// </summary>
        public EditableObjectListPresenter<T> NoSort()
        {
            EnsureHasLastColumn();
            grid.NoSort(lastColumnInfo.Caption);
            columnBuilder.NoSort();
            return this;
        }

        /// <summary>
        /// Pins the column in the grid and places the dialog's column on the left.
        /// </summary>
        public EditableObjectListPresenter<T> Fix()
        {
            EnsureHasLastColumn();
            grid.Fix(lastColumnInfo.Caption);
            columnBuilder.Place(ColumnPlacement.Left);
            return this;
        }

        /// <summary>
        /// The grid gets the sort order converted to its own type, while the builder gets the
        /// SortOrder as passed.
        /// </summary>
        public EditableObjectListPresenter<T> SortByDefault(SortOrder descending)
        {
            EnsureHasLastColumn();
            grid.DefaultSort(lastColumnInfo.Caption, descending.ToDxSortOrder());
            columnBuilder.SortByDefault(descending);
            return this;
        }

        public EditableObjectListPresenter<T> Bold()
        {
            EnsureHasLastColumn();
            grid.SetColumnBold(lastColumnInfo.Caption);
            return this;
        }

        /// <summary>
        /// Stored in the configuration under the current caption. GridOnShowEditor cancels editing
        /// whenever the row's IsCellEditorDisabled reports true for that caption.
        /// </summary>
        public EditableObjectListPresenter<T> DisableIf(Func<T, bool> condition)
        {
            EnsureHasLastColumn();
            gridConfiguration.AddDisableCellCondition(lastColumnInfo.Caption, condition);
            return this;
        }

        /// <summary>
        /// Visibility is not applied here. Recalculate reads it through IsColumnVisible and shows
        /// or hides columns at that point.
        /// </summary>
        public EditableObjectListPresenter<T> VisibleIf(Func<bool> condition)
        {
            EnsureHasLastColumn();
            gridConfiguration.AddVisibleCondition(lastColumnInfo.Caption, condition);
            return this;
        }

        /// <summary>
        /// The style is keyed by caption and resolved per row in GridOnGetCellStyle.
        /// </summary>
        public EditableObjectListPresenter<T> CellBackColorIf(Color color, Func<T, bool> condition)
        {
            EnsureHasLastColumn();
            var style = new ColumnStyle<T>(lastColumnInfo.Caption, condition, color);
            gridConfiguration.ColumnStyles.Add(style);
            return this;
        }

        /// <summary>
        /// Unlike the column modifiers, this needs no current column and styles whole rows through
        /// GridOnGetRowStyle.
        /// </summary>
        public EditableObjectListPresenter<T> RowBackColorIf(Color color, Func<T, bool> condition)
        {
            var style = new RowStyle<T>(condition, color);
            gridConfiguration.Add(style);
            return this;
        }

        /// <summary>
        /// Only property-backed columns accept this; calculated columns throw.
        /// </summary>
        public EditableObjectListPresenter<T> NotNull()
        {
            EnsureHasLastColumn();
            if (lastColumnInfo.PropertyMap == null)
            {
                throw new ApplicationException($"Колонка не редактируемая");
            }
            lastColumnInfo.PropertyMap.NotNull();
            return this;
        }

        /// <summary>
        /// Only decimal? columns pass IsNotForDecimal. The caption is copied into a local so the
        /// summary lambda keeps reading this column after later calls replace lastColumnInfo. The
        /// dialog's column also gets a sum aggregator.
        /// </summary>
        public EditableObjectListPresenter<T> Summary()
        {
            EnsureHasLastColumn();
            if (IsNotForDecimal(lastColumnInfo))
            {
                throw new NotSupportedException("В Summary поддерживаем только тип <decimal?> :(");
            }
            var columnCaption = lastColumnInfo.Caption;
            var adapter = new DecimalSum(x => GetCellValue<Decimal?>((DomainObjectRow<T>)x, columnCaption));
            grid.SetColumnSummary(columnCaption, adapter);
            columnBuilder.SumAggregator();
            return this;
        }

        /// <summary>
        /// Adds an object-level rule to the configuration and needs no current column.
        /// </summary>
        public EditableObjectListPresenter<T> ValidateObject(Func<T, bool> validator, String errorMessage)
        {
            gridConfiguration.AddValidator(validator, errorMessage);
            return this;
        }

        public event EventHandler<EditableObjectListPresenterLinkEventArgs<T>> LinkClick = delegate { };

        /// <summary>
        /// Typed column methods follow these steps: build a map from caption and accessor, create
        /// the grid column, bind its adapter, and record the map as the current column. Most also
        /// add a dialog column that applies the compiled accessor to the ListElement's Element.
        /// </summary>
        public EditableObjectListPresenter<T> String(string caption, Expression<Func<T, String>> valueAccessor)
        {
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, String>(caption, valueAccessor);
            BindAdapter(grid.AddStringColumn(columnMap.ColumnCaption));
            AddColumn(columnMap);

            var func = valueAccessor.Compile();
            columnBuilder.String(caption, x => func(x.Element));
            return this;
        }

        /// <summary>
        /// Same as String but with a multiline grid editor; in the delete dialog it is a plain
        /// string column.
        /// </summary>
        public EditableObjectListPresenter<T> MultilineString(string caption, Expression<Func<T, String>> valueAccessor)
        {
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, String>(caption, valueAccessor);
            BindAdapter(grid.AddMultilineStringColumn(columnMap.ColumnCaption));
            AddColumn(columnMap);

            var func = valueAccessor.Compile();
            columnBuilder.String(caption, x => func(x.Element));
            return this;
        }

        /// <summary>
        /// The value comes from a plain function, so the column is calculated. It has no
        /// PropertyMap, so ReadOnly and NotNull throw on it, and it adds no column to the delete
        /// dialog.
        /// </summary>
        public EditableObjectListPresenter<T> CalcLink(string caption, Func<T, string> valueAccessor, Action<T> handler)
        {
            var handlerWrapper = WrapLinkHandler(handler);
            ICalculativeMap<T> columnMap = new CalculativeColumnMap<T, String>(caption, valueAccessor);
            BindAdapter(grid.AddLinkColumn(columnMap.ColumnCaption, handlerWrapper));
            AddColumn(columnMap);
            return this;
        }

        /// <summary>
        /// The handler is wired twice: into the grid through WrapLinkHandler and into the dialog's
        /// link column through WrapAsListElementAction.
        /// </summary>
        public EditableObjectListPresenter<T> Link(string caption, Expression<Func<T, String>> valueAccessor, Action<T> handler)
        {
            var handlerWrapper = WrapLinkHandler(handler);
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, String>(caption, valueAccessor);
            BindAdapter(grid.AddLinkColumn(columnMap.ColumnCaption, handlerWrapper));
            AddColumn(columnMap);

            columnBuilder.StringFunc(caption, valueAccessor.Compile().WrapAsListElementFunc()).Link(handler.WrapAsListElementAction(), false);
            return this;
        }

        /// <summary>
        /// Ignores clicks on objects that are not DomainObjectRow&lt;T&gt; and on rows whose value
        /// state is invalid, so the handler receives only a valid T.
        /// </summary>
        private static Action<Object> WrapLinkHandler(Action<T> handler)
        {
            return obj =>
            {
                var row = obj as DomainObjectRow<T>;
                if (row == null) return;
                var valueState = row.GetValueState();
                if (!valueState.IsValid) return;
                handler(valueState.Value);
            };
        }

        /// <summary>
        /// The caption is captured now, so the handler runs only for edits of this column. Each
        /// call adds a separate grid subscription, so handlers stack. A handler runs only when the
        /// edited row's value state is valid.
        /// </summary>
        public EditableObjectListPresenter<T> OnValueChanged(Action<T> handler)
        {
            EnsureHasLastColumn();

            var columnCaption = lastColumnInfo.Caption;

            EventHandler<CellValueChangedEventArgs> wrapper = (sender, e) =>
            {
                if (e.Column.Caption != columnCaption) return;
                var view = sender as EditableDXGridView;
                if (view == null) return;

                var row = view.GetRow(e.RowHandle) as DomainObjectRow<T>;
                if (row == null) return;

                var valueState = row.GetValueState();
                if (!valueState.IsValid) return;

                handler(valueState.Value);
            };

            grid.CellValueChanged += wrapper;

            return this;
        }

        /// <summary>
        /// useCaptionAsCellText goes to the grid column; the dialog shows the bool cast to bool?.
        /// </summary>
        public EditableObjectListPresenter<T> Check(string caption, Expression<Func<T, bool>> valueAccessor, bool useCaptionAsCellText = true)
        {
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, bool>(caption, valueAccessor);
            BindAdapter(grid.AddCheckColumn(columnMap.ColumnCaption, useCaptionAsCellText));
            AddColumn(columnMap);

            var func = valueAccessor.Compile().WrapAsListElementFunc();
            columnBuilder.Bool(caption, x => (bool?) func(x));
            return this;
        }

        /// <summary>
        /// A nullable yes/no column; new rows take the given default.
        /// </summary>
        public EditableObjectListPresenter<T> Bool(string caption, Expression<Func<T, bool?>> valueAccessor, bool? defaultValue = null)
        {
            // Wrapping defaultValue in a lambda gives the map a factory; with no argument, new
            // rows start at null.
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, bool?>(caption, valueAccessor, () => defaultValue);
            BindAdapter(grid.AddBoolColumn(columnMap.ColumnCaption));
            AddColumn(columnMap);

            var func = valueAccessor.Compile().WrapAsListElementFunc();
            columnBuilder.Bool(caption, x => func(x));
            return this;
        }

        /// <summary>
        /// Shortcut for the full overload that excludes no enum value.
        /// </summary>
        public EditableObjectListPresenter<T> Enum<TEnum>(string caption, Expression<Func<T, TEnum?>> valueAccessor,
            Func<TEnum?, String> valueToStringConverter = null) where TEnum : struct, IComparable
        {
            return Enum(caption, valueAccessor, x => false, valueToStringConverter);
        }

        public EditableObjectListPresenter<T> Enum<TEnum>(string caption, Expression<Func<T, TEnum?>> valueAccessor,
            Func<TEnum, bool> exclude, Func<TEnum?, String> valueToStringConverter = null, bool allowNull = true,
            Func<TEnum?> defaultValueFunc = null) where TEnum : struct, IComparable
        {
            // Without defaultValueFunc, the map is built by the two-argument constructor, so no
            // default factory is handed over.
            IPropertyColumnMap<T> columnMap = defaultValueFunc == null ? new PropertyColumnMap<T, TEnum?>(caption, valueAccessor) : new PropertyColumnMap<T, TEnum?>(caption, valueAccessor, defaultValueFunc);
            BindAdapter(grid.AddEnumColumn(columnMap.ColumnCaption, exclude, valueToStringConverter, allowNull));
            AddColumn(columnMap);

            // In the dialog the enum appears as its GetDescription text, and a null value shows as
            // null.
            var func = valueAccessor.Compile().WrapAsListElementFunc();
            columnBuilder.StringFunc(caption, x =>
            {
                var e = func(x);
                if (e == null) return null;
                return e.Value.GetDescription();
            });
            return this;
        }

        public EditableObjectListPresenter<T> Int(string caption, Expression<Func<T, int?>> valueAccessor, Func<int?> defaultValueFunc = null)
        {
            // When no default function is given, a factory returning null is passed, so the map
            // always receives one.
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, int?>(caption, valueAccessor, defaultValueFunc ?? (() => default(int?)));
            BindAdapter(grid.AddIntColumn(columnMap.ColumnCaption));
            AddColumn(columnMap);

            columnBuilder.IntFunc(caption, valueAccessor.Compile().WrapAsListElementFunc());
            return this;
        }

        public EditableObjectListPresenter<T> Long(string caption, Expression<Func<T, long?>> valueAccessor, Func<long?> defaultValueFunc = null)
        {
            // Same defaulting as Int: a missing factory becomes one that returns null.
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, long?>(caption, valueAccessor, defaultValueFunc ?? (() => default(long?)));
            BindAdapter(grid.AddLongColumn(columnMap.ColumnCaption));
            AddColumn(columnMap);

            columnBuilder.LongFunc(caption, valueAccessor.Compile().WrapAsListElementFunc());
            return this;
        }

        public EditableObjectListPresenter<T> DateTime(string caption, Expression<Func<T, System.DateTime?>> valueAccessor, Func<System.DateTime?> defaultValueFunc)
        {
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, System.DateTime?>(caption, valueAccessor, defaultValueFunc);
            BindAdapter(grid.AddDateTimeColumn(columnMap.ColumnCaption));
            AddColumn(columnMap);

            var func = valueAccessor.Compile().WrapAsListElementFunc();
            columnBuilder.Date(caption, x => func(x));
            return this;
        }

        public EditableObjectListPresenter<T> DateTime(string caption, Expression<Func<T, System.DateTime?>> valueAccessor)
        {
            // This overload's new-row value is default(DateTime) wrapped as a non-null value, not
            // null.
            return DateTime(caption, valueAccessor, () => new System.DateTime?(new System.DateTime()));
        }

        public EditableObjectListPresenter<T> Decimal(string caption, Expression<Func<T, decimal?>> valueAccessor, int? decimals = null)
        {
            // This overload gives the map no default factory.
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, decimal?>(caption, valueAccessor);
            BindAdapter(grid.AddDecimalColumn(columnMap.ColumnCaption, decimals));
            AddColumn(columnMap);

            // decimals falls back to 2 for the dialog. With Repeat producing that many zeros, the
            // format is {0:#,0.00}, and decimals 4 gives {0:#,0.0000}. The grid column receives
            // decimals unchanged, including null.
            var format = "{0:#,0." + "0".Repeat(decimals.GetValueOrDefault(2)) + "}";
            columnBuilder.DecimalFunc(caption, valueAccessor.Compile().WrapAsListElementFunc(), format);
            return this;
        }

        /// <summary>
        /// This overload adds no column to columnBuilder, so the column does not appear in the
        /// delete dialog.
        /// </summary>
        public EditableObjectListPresenter<T> Decimal(string caption, Expression<Func<T, decimal?>> valueAccessor, decimal defaultValue, int? decimals = null)
        {
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, decimal?>(caption, valueAccessor, () => new decimal?(defaultValue));
            BindAdapter(grid.AddDecimalColumn(columnMap.ColumnCaption, decimals));
            AddColumn(columnMap);
            return this;
        }

        /// <summary>
        /// Добавляет только отображение и фиксирует ссылки на пропертю и дефолтное значение
        /// </summary>
        public EditableObjectListPresenter<T> CalcDecimal(string caption, Func<T, decimal?> valueAccessor, decimal? defaultValue = null, string format = null)
        {
            BindAdapter(grid.AddObjectColumn<decimal?>(caption, format));
            // The cast selects the ICalculativeMap overload of AddColumn. A null from
            // valueAccessor becomes defaultValue, so with a default of 0 a null value shows as 0.
            AddColumn((ICalculativeMap<T>)new CalculativeColumnMap<T, decimal?>(caption, (T x) => valueAccessor(x) ?? defaultValue));
            var func = valueAccessor.WrapAsListElementFunc();
            columnBuilder.Decimal(caption, x => func(x) ?? defaultValue, format);
            return this;
        }

        public EditableObjectListPresenter<T> Lookup<TComponent>(
            string caption, Expression<Func<T, TComponent>> valueAccessor,
            Func<IEnumerable<TComponent>> itemsProvider,
            Func<ILookupDictionary<TComponent>> lookupCreator, bool comboButton = true,
            ButtonPredefines dictionaryButtonStyle = ButtonPredefines.Ellipsis, string nullText = "Не выбрано",
            bool textEdit = false, Size popupFormSize = new Size(), Func<IColumnDataAdapter, GridView, TComponent> valueSelector = null,
            Action<object, TComponent> OnRowEntityChoosed = null)
            where TComponent : class
        {
            // Every lookup option is forwarded unchanged to the grid column; the dialog shows the
            // component as a plain object column.
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, TComponent>(caption, valueAccessor);
            BindAdapter(grid.AddLookupColumn(columnMap.ColumnCaption, itemsProvider, lookupCreator, comboButton,
                dictionaryButtonStyle, nullText, textEdit, popupFormSize, valueSelector, OnRowEntityChoosed));
            AddColumn(columnMap);

            var func = valueAccessor.Compile().WrapAsListElementFunc();
            columnBuilder.Object(caption, x => func(x));
            return this;
        }

        public EditableObjectListPresenter<T> Class<TComponent>(string caption, Expression<Func<T, TComponent>> valueAccessor,
            Func<decimal?, TComponent> toClass, Func<TComponent, String> toGiu)
            where TComponent : class
        {
            // toClass and toGiu are passed to the grid column as they are. No dialog column is
            // added.
            IPropertyColumnMap<T> columnMap = new PropertyColumnMap<T, TComponent>(caption, valueAccessor);
            BindAdapter(grid.AddClassColumn(columnMap.ColumnCaption, toClass, toGiu));
            AddColumn(columnMap);
            return this;
        }

        public EditableObjectListPresenter<T> Collection<TCollection, TElement>(string caption, Expression<Func<T, TCollection>> collectionAccessExpr,
            int elementIndex, Func<TElement> defaultValueProvider, Func<decimal?, TElement> toClass, Func<TElement, String> toGiu)
            where TCollection : class, ICollection<TElement>
        {
            // The map targets the element at elementIndex of a collection property;
            // defaultValueProvider is handed to the map.
            IPropertyColumnMap<T> columnMap = new CollectionElementColumnMap<T, TCollection, TElement>(caption, collectionAccessExpr, elementIndex, defaultValueProvider);
            BindAdapter(grid.AddCustomConvertColumn(columnMap.ColumnCaption, toClass, toGiu));
            AddColumn(columnMap);
            return this;
        }

        /// <summary>
        /// Removes the column by caption from both the grid and the configuration.
        /// </summary>
        public void UnbindCollection(string caption)
        {
            grid.RemoveColumn(caption);
            gridConfiguration.Remove(caption);
        }

        public EditableObjectListPresenter<T> CollectionWithEditor<TCollection, TElement>(string caption,
            Expression<Func<T, TCollection>> collectionAccessExpr, int elementIndex, Func<TElement> defaultValueProvider, Func<decimal?, TElement> toClass, Func<TElement, String> toGiu,
            Func<IInLineEditor<TElement>> editorProvider, string nullText = "", bool allowTextEdit = true)
            where TCollection : class, ICollection<TElement>
            where TElement : class
        {
            // Like Collection, but the grid column also gets an inline editor factory, null text
            // and a text-edit switch.
            IPropertyColumnMap<T> columnMap = new CollectionElementColumnMap<T, TCollection, TElement>(caption, collectionAccessExpr, elementIndex, defaultValueProvider);
            BindAdapter(grid.AddCustomConvertWithEditorColumn(columnMap.ColumnCaption, toClass, toGiu, editorProvider, nullText, allowTextEdit));
            AddColumn(columnMap);
            return this;
        }

        public EditableObjectListPresenter<T> Hint(string hint)
        {
            // Sets the tooltip on the current column's grid column, found by caption.
            grid.Columns[lastColumnInfo.Caption].ToolTip = hint;
            return this;
        }

        public EditableObjectListPresenter<T> MaxLength(int length)
        {
            // Leaves the column unchanged when its RealColumnEdit is not a RepositoryItemTextEdit.
            var textEdit = grid.Columns[lastColumnInfo.Caption].RealColumnEdit as RepositoryItemTextEdit;
            if (textEdit == null) return this;
            textEdit.MaxLength = length;
            return this;
        }

        #endregion

        /// <summary>
        /// Raised at the end of the Value setter, after the rows have been replaced.
        /// </summary>
        public event EventHandler ValueSet;

        /// <summary>
        /// Subscribes to the grid's button, style and editor events before binding rows. Every cell
        /// edit also raises ValueChanged through InvokeValueChangeEvent.
        /// </summary>
        public EditableObjectListPresenter(EditableDXGridView grid, Func<T, Object> keySelector = null)
        {
            this.grid = grid;
            this.keySelector = keySelector;
            grid.AddClicked += grid_AddClicked;
            grid.DeleteClicked += grid_DeleteClicked;
            grid.DeleteSeveralClicked += grid_DeleteSeveralClicked;
            grid.AddCopyClicked += grid_AddCopyClicked;

            grid.GetRowStyle += GridOnGetRowStyle;
            grid.GetCellStyle += GridOnGetCellStyle;
            grid.ShowEditor += GridOnShowEditor;

            grid.CellValueChanged += (_, __) => InvokeValueChangeEvent();
            grid.Bind(rows);
        }


        /// <summary>
        /// Does nothing when no row is selected or its Value is null. The updater mutates the
        /// object in place; the object is then assigned back and the row recalculated before the
        /// grid redraws.
        /// </summary>
        public void UpdateSelectedRow(Action<T> updater)
        {
            var wrapped = grid.GetSelectedRow() as DomainObjectRow<T>;
            if (wrapped == null) return;

            var value = wrapped.Value;
            if (value == null) return;

            updater(value);
            wrapped.Value = value;
            wrapped.Recalculate();

            grid.RefreshData();
        }

        /// <summary>
        /// Also applies VisibleIf conditions. Visible columns get consecutive indexes in grid order
        /// and hidden ones get -1; for example, columns A, B, C with B hidden become 0, -1, 1.
        /// </summary>
        public void Recalculate()
        {
            foreach (var row in rows)
            {
                row.Recalculate();
            }
            foreach (GridColumn column in grid.Columns)
            {
                column.Visible = gridConfiguration.IsColumnVisible(column.Caption);
            }
            int index = 0;
            foreach (GridColumn column in grid.Columns)
            {
                if (column.Visible)
                {
                    column.VisibleIndex = index++;
                }
                else
                {
                    column.VisibleIndex = -1;
                }
            }
            grid.RefreshData();
        }

        public T GetSelectedRow()
        {
            // Commits any open cell edit first, so the returned object includes it.
            grid.PostEditor();
            return (grid.GetSelectedRow() as DomainObjectRow<T>).With(x => x.Value);
        }

        public void SelectRow(T row)
        {
            // Only rows with a valid value state are searched. Keys are compared with
            // Object.Equals, so reference-type keys match by value only if they override Equals.
            // When nothing matches, focus stays where it was.
            if (keySelector == null) return;

            var key = keySelector(row);
            var rowToSelect = rows.Where(x => x.GetValueState().IsValid).FirstOrDefault(x => Object.Equals(keySelector(x.Value), key));
            if (rowToSelect != null)
            {
                grid.SetFocusedRowIndex(rows.IndexOf(rowToSelect));
            }
        }

        /// <summary>
        /// Cancels opening the editor when the row reports the cell disabled for this caption.
        /// </summary>
        private void GridOnShowEditor(Object sender, CancelShowEditorArgs args)
        {
            var row = args.RowObject as DomainObjectRow<T>;
            if (row == null) return;
            args.Cancel = row.IsCellEditorDisabled(args.Caption);
        }

        private void GridOnGetCellStyle(object sender, GetCellStyleArgs args)
        {
            var row = args.RowObject as DomainObjectRow<T>;
            if (row == null) return;
            args.Style = row.GetCellStyle(args.Caption);
        }

        private void GridOnGetRowStyle(object sender, GetRowStyleArgs args)
        {
            var row = args.RowObject as DomainObjectRow<T>;
            if (row == null) return;

            args.Style = row.GetRowStyle();
        }

        public bool IsValid
        {
            // True when every row is valid, which includes an empty list.
            get { return rows.All(x => x.IsValid); }
        }

        public ICollection<T> Value
        {
            // In checkbox-select mode only the checked rows are returned, through GetValueList.
            get { return GetValueList().Select(x => x.Value).ToList(); }
            set
            {
                // The begin and end update calls batch the refill of rows.
                grid.BeginUpdate();
                rows.Clear();
                // One model row built from the configuration is passed to every new row.
                var modelRow = new DomainObjectRow<T>(gridConfiguration);
                foreach (var val in value)
                {
                    var row = new DomainObjectRow<T>(gridConfiguration, modelRow);
                    row.Value = val;
                    rows.Add(row);
                }
                grid.EndUpdate(); // Чтобы колонки корректировали правильно
                // Only ValueSet fires here; ValueChanged is not raised by this setter.
                if (ValueSet != null) ValueSet(this, EventArgs.Empty);
            }
        }

        public ICollection<T> ValuePartial
        {
            // Builds partial objects for each returned row, including rows whose state is invalid.
            get { return GetValueList().Select(x => x.CreateValuePartial()).ToList(); }
        }

        public event ValueActionHandler<ICollection<T>> ValueChanged;

        public void FireValueChanged()
        {
            // Always reports a valid state, unlike InvokeValueChangeEvent, which checks IsValid.
            if (ValueChanged != null) ValueChanged(this, new ValueEventArgs<ICollection<T>>(ValueState<ICollection<T>>.Valid(Value)));
        }

        public List<T> Items
        {
            // Read from the grid itself, not from rows or from GetValueList.
            get { return grid.GetAllValues<T>(); }
        }

        public void ResetToDefault()
        {
            // Clears the rows without raising ValueChanged or ValueSet.
            rows.Clear();
        }

        public void ShowUserValidationResult() { }

        private IList<DomainObjectRow<T>> GetValueList()
        {
            IList<DomainObjectRow<T>> valueList = rows;
            // Uses all rows unless checkbox selection is on.
            if (grid.CheckBoxSelectMode)
            {
                valueList = grid.GetCheckedItems<DomainObjectRow<T>>();
            }

            return valueList;
        }

        protected IList<T> GetValues()
        {
            return GetValueList().Select(x => x.Value).ToList();
        }

        protected virtual void grid_AddCopyClicked(object sender, EventArgs e)
        {
            // The copy is built from the configuration and the selected row, given to
            // SetupCopyRow, appended at the end and focused.
            var current = grid.GetSelectedRow() as DomainObjectRow<T>;
            if (current == null) return;
            var newRow = new DomainObjectRow<T>(gridConfiguration, current);
            SetupCopyRow(newRow);
            rows.Add(newRow);
            grid.SetFocusedRowIndex(rows.Count - 1);
            InvokeValueChangeEvent();
        }

        /// <summary>
        /// Subclasses override this to repeat on copies the setup a new object would get; the base
        /// does nothing.
        /// </summary>
        protected virtual void SetupCopyRow(IObjectConstructor<T> constructor)
        {
            // actions simulating new constructor actions on added row
        }

        private void grid_DeleteClicked(object sender, EventArgs e)
        {
            var selectedRow = grid.GetSelectedRow() as DomainObjectRow<T>;
            if (selectedRow == null) return;

            var args = new BeforeDeleteRowEventArgs(selectedRow.Value);
            // OnBeforeDelete returning true stops the removal.
            if (grid.OnBeforeDelete(args)) return;

            rows.Remove(selectedRow);
            grid.RefreshEditor();
            InvokeValueChangeEvent();
        }

        private void grid_DeleteSeveralClicked(object sender, EventArgs e)
        {
            // Each row is offered with its list position, and invalid rows as partial objects, so
            // the chosen indexes map back to positions in rows.
            var toReplace = rows.WithEnumerable().Select((x, i) =>
            new ListElement<T>(i, x.IsValid ? x.Value : x.CreateValuePartial())).ToList();

            // Null when the dialog is not confirmed with OK.
            IList<ListElement<T>> toRemove = RequestDeleteSeveral(toReplace);
            if (!toRemove.WithEnumerable().Any()) return;

            var args = new BeforeDeleteRowEventArgs(toRemove.Select(x => (object) x.Element));
            if (grid.OnBeforeDelete(args)) return;

            // Subclasses see every chosen object here and may set cancel flags through
            // OnObjectsRemoving.
            var requestArgs = new CancelObjectListEventArgs<T>(toRemove.Select(x => x.Element).ToArray());
            OnObjectsRemoving(requestArgs);

            // Cancel holds one flag per object in toRemove, and the entries with false are kept
            // for removal. For example, flags false, true, false keep toRemove[0] and toRemove[2].
            // Sorting by Index descending removes higher positions first so lower indexes stay
            // correct: rows 1 and 4 are removed as 4, then 1.
            var toSkip = requestArgs.Cancel
                .Select((x, i) => x ? -1 : i)
                .Where(x => x >= 0)
                .Select(x => toRemove[x])
                .OrderByDescending(x => x.Index)
                .ToList();
            if (toSkip.Count == 0) return;

            foreach (var item in toSkip) rows.RemoveAt(item.Index);

            grid.RefreshEditor();
            // Reports only the objects actually removed.
            OnObjectsRemoved(new ObjectEventArgs<IList<T>>(toSkip.Select(x => x.Element).ToList()));

            InvokeValueChangeEvent();
        }

        protected void InvokeValueChangeEvent()
        {
            // The NotValid state still carries Value, so listeners receive the objects even when
            // some row is invalid.
            if (ValueChanged != null) ValueChanged(this, new ValueEventArgs<ICollection<T>>(IsValid ? ValueState<ICollection<T>>.Valid(Value) : ValueState<ICollection<T>>.NotValid("Если невалидные строки", Value)));
        }

        protected virtual IList<ListElement<T>> RequestDeleteSeveral(IEnumerable<ListElement<T>> items)
        {
            // The dialog's columns come from columnBuilder and its rows are keyed by the
            // ListElement index. It returns the chosen items on OK and null otherwise.
            using (var view = new GenericListView<ListElement<T>>())
            {
                view.ShowCaption = true;
                view.Caption = "Выберите объекты для удаления:";
                view.ViewTitle = "Удалить несколько";
                view.OkButtonCaption = "Удалить";

                view.Setup(columnBuilder, x => x.Index, true);
                view.Fill(items);
                return view.ShowDialog() == DialogResult.OK ? view.Result : null;
            }
        }

        /// <summary>
        /// Called with the chosen objects before removal, so subclasses can set entries in Cancel;
        /// the base does nothing.
        /// </summary>
        protected virtual void OnObjectsRemoving(CancelObjectListEventArgs<T> e)
        {
        }

        /// <summary>
        /// Called after removal with the removed objects; the base does nothing.
        /// </summary>
        protected virtual void OnObjectsRemoved(ObjectEventArgs<IList<T>> e)
        {
        }

        /// <summary>
        /// Public, so callers can add a row without the grid button. The new row is built from the
        /// configuration alone and focused.
        /// </summary>
        public void OnAddClicked()
        {
            rows.Add(new DomainObjectRow<T>(gridConfiguration));
            grid.SetFocusedRowIndex(rows.Count - 1);
            InvokeValueChangeEvent();
        }

        protected virtual void grid_AddClicked(object sender, EventArgs e)
        {
            OnAddClicked();
        }

        public EditableObjectListPresenter<T> WidthByDefault(Int32 width)
        {
            EnsureHasLastColumn();
            // Zero is accepted. The width goes to both the dialog builder and the grid column.
            if (width < 0) throw new ArgumentOutOfRangeException(nameof(width));
            columnBuilder.Width(width);
            grid.Columns[lastColumnInfo.Caption].Width = width;
            return this;
        }

        protected bool UpdateRecord(T value)
        {
            // Throws through CheckNotNull when no key selector was given. Otherwise it replaces
            // the first valid row whose key equals the value's key and redraws that row.
            // ValueChanged is raised whether or not a row was found.
            CommonExtensions.CheckNotNull(keySelector, "Чтобы иметь возможность обновлять записи (метод UpdateRecord(T value)) нужно определить ключ.");
            var key = keySelector(value);
            var foundRow = rows.Where(x => x.GetValueState().IsValid).FirstOrDefault(x => Object.Equals(keySelector(x.Value), key));
            bool result = foundRow != null;
            if (foundRow != null)
            {
                foundRow.Value = value;
                grid.InvalidateRow(rows.IndexOf(foundRow));
            }
            InvokeValueChangeEvent();
            return result;
        }

        private void EnsureHasLastColumn()
        {
            if (lastColumnInfo == null)
            {
                throw new ApplicationException("Колонки нет");
            }
        }

        private bool IsNotForDecimal(ColumnMapInfo<T> columnMapInfo)
        {
            // Either a decimal? property map or a decimal? calculated map qualifies; any other
            // value type, nullable or not, makes this return true.
            if (columnMapInfo.PropertyMap is PropertyColumnMap<T, decimal?>)
            {
                return false;
            }

            if (columnMapInfo.CalculativeMap is CalculativeColumnMap<T, decimal?>)
            {
                return false;
            }

            return true;
        }

        private void BindAdapter<TField>(IColumnDataBinder<TField> adapter)
        {
            // Reads go through GetCellValue and writes store the value state on the row by
            // caption. The casts to DomainObjectRow<T> rely on the grid being bound to rows.
            adapter.GetData += (_, args) => args.Value = GetCellValue<TField>((DomainObjectRow<T>)args.RowObject, args.ColumnCaption);
            adapter.SetData += (_, args) => ((DomainObjectRow<T>)args.RowObject).SetCellValueState(args.ColumnCaption, args.ValueState);
        }

        private void AddColumn(IPropertyColumnMap<T> columnMap)
        {
            // Becomes the current column for modifiers, and a map that is already read-only is
            // mirrored to the grid column.
            lastColumnInfo = new ColumnMapInfo<T>(columnMap);
            gridConfiguration.Add(lastColumnInfo);
            if (columnMap.ReadOnly) // фокус с колонкой только для чтения
            {
                grid.ReadOnly(lastColumnInfo.Caption);
            }
        }

        private void AddColumn(ICalculativeMap<T> columnMap)
        {
            lastColumnInfo = new ColumnMapInfo<T>(columnMap);
            gridConfiguration.Add(lastColumnInfo);
        }

        private ColumnValueState<TField> GetCellValue<TField>(DomainObjectRow<T> row, String columnCaption)
        {
            // Throws InvalidCastException if TField differs from the value type the column's map
            // produces.
            return (ColumnValueState<TField>)row.GetCellValue(columnCaption);
        }
    }
}
