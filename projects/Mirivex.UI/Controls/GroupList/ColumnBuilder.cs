/*
 * Builds grid column definitions for items of type T through a fluent chain and collects them in
 * the Columns binding list. Each column method adds one Column through AddColumn. AddColumn casts
 * each row object to T, turns the typed value into display text, attaches the current category and
 * makes that column _lastColumn. Every modifier that follows (filters, aggregators, links,
 * visibility, width and so on) changes only _lastColumn, so a modifier must come after the column
 * method it configures. Each add or remove in Columns re-runs CheckNames4Uniqueness, which can
 * rename columns that share a name by adding their category caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.Helpers;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Mirivex.Controls.GroupList
{
	/// <summary>
	///     Класс для конфигурирования колонок таблицы в тутлбаре типизированным образом.
	/// </summary>
	/// <typeparam name="T">
	///     Тип элемента, который будет привязан к значению колонки таблицы.
	/// </typeparam>
	public class ColumnBuilder<T> : IColumnBuilder  {
		public ColumnBuilder() {
			// Subscribing here means every Columns.Add in AddColumn and every Remove in ShowIf
			// re-runs the duplicate-name check, while the new column is already in the list.
			Columns = new BindingList<Column>();
			Columns.ListChanged += (s, a) => CheckNames4Uniqueness();
		}

		public BindingList<Column> Columns { get; private set; }

		/// <summary>
		/// Пользовательский апдейтер агрегирования.
		/// </summary>
		public ColumnBuilder<T> AfterAggregationValueUpdater(AfterAggregationValueUpdater afterAggregationValueUpdater) {
			// Like most modifiers, this writes to _lastColumn without a null check, so calling it
			// before any column method throws a NullReferenceException.
			_lastColumn.AfterAggregationValueUpdater = afterAggregationValueUpdater;
			return this;
		}

		/// <summary>
		///     Включить/выключить колонку в зависимости от условия.
		/// </summary>
		/// <param name="condition">true - будет включена, false - выключена.</param>
		public ColumnBuilder<T> ShowIf(bool condition) {
			// ShowIf(false) takes the column out of Columns, but _lastColumn still points to it,
			// so later modifiers in the same chain go on changing the detached column without
			// error.
			if (condition)
				return this;

			Columns.Remove(_lastColumn);
			return this;
		}

		/// <summary>
		///     Умный задатчик компаратора.
		/// </summary>
		/// <param name="comparer">
		///     Метод, отдающий станадртные сравнивающие результаты -1 или 0 или 1.
		///     Лямбда передаваемая в метод может иметь вид x1.Target == x2.Target, x1.Target.CompareTo(x2.Target) и т.д.
		/// </param>
		public ColumnBuilder<T> CompareOnCellValue(Comparison<object> comparer) {
			// The comparison receives raw cell values as object, and only the last column gets it.
			_lastColumn.Comparitor = comparer;
			return this;
		}

		/// <summary>
		/// Если в колонке предусмотрено разнообразие типов объекта, его можно описать таким образом в целях улучшения сортировки по колонкам.
		/// </summary>
		public ColumnBuilder<T> Object(string caption, Expression<Func<T, object>> valueAccessorExpression)
		{
			// The object value is turned into a string before it is stored, so the cell type is
			// string and the cell value is text.
			var valueAccessor = valueAccessorExpression.Compile();
			AddColumn(caption, Alignment.Left, x => valueAccessor(x)?.ToString(), value => value, GridColumnFormat.Custom);
			UsedMemberName(valueAccessorExpression);
			TextFilter();
			return this;
		}

		public ColumnBuilder<T> Object(string caption, Expression<Func<T, IComparable>> valueAccessorExpression)
		{
			// Unlike the object overload, this one keeps the IComparable value as the cell value
			// and calls ToString only for the display text.
			var valueAccessor = valueAccessorExpression.Compile();
			AddColumn(caption, Alignment.Left, valueAccessor, value => value?.ToString(), GridColumnFormat.Custom);
			UsedMemberName(valueAccessorExpression);
			TextFilter();
			return this;
		}


		public ColumnBuilder<T> Enum(string caption, Expression<Func<T, Enum>> valueAccessorExpression)
		{
			var valueAccessor = valueAccessorExpression.Compile();
			// Display text uses GetDotnetDescription and falls back to GetMirivexDescription when
			// that returns null; a null enum gives null text.
			AddColumn(caption, Alignment.Left,
				   item => valueAccessor(item),
				   value => value?.GetDotnetDescription() ?? value?.GetMirivexDescription(),
				   GridColumnFormat.Custom
			   );
			UsedMemberName(valueAccessorExpression);
			// EnumTextFilter makes the filter match on the same description text that the cell
			// shows.
			return EnumTextFilter();
		}
		public ColumnBuilder<T> EnumFunc(string caption, Func<T, Enum> valueAccessor)
		{
			// Without an expression tree, no member name is recorded for this column.
			AddColumn(caption, Alignment.Left,
				   valueAccessor,
				   value => value?.GetDotnetDescription() ?? value?.GetMirivexDescription(),
				   GridColumnFormat.Custom);

			return EnumTextFilter();
		}

		/// <summary>
		/// Holds every category created so far, in creation order; ContinueCategory finds
		/// categories by caption in this list.
		/// </summary>
		readonly List<ColumnCategoryStruct> _allCategories = new List<ColumnCategoryStruct>();
		int _lastCategoryOrder = -1;
		public ColumnBuilder<T> StartCategory(string caption)
		{
			// The next order is the current maximum plus one: with orders 0 and 1 already present
			// the new category gets 2, and the first category gets 0.
			_lastCategoryOrder = _allCategories.Any() ? _allCategories.Max(x => x.Order) + 1 : 0;
			_lastCategory = new ColumnCategoryStruct(caption, _lastCategoryOrder);
			_allCategories.Add(_lastCategory.Value);

			return this;
		}
		public ColumnBuilder<T> ContinueCategory(string caption)
		{
			// FirstOrDefault on a struct list returns default(ColumnCategoryStruct) rather than
			// null, so the comparison with default is what detects a missing caption. That case
			// falls through to StartCategory, which gives the caption a new order.
			_lastCategory = _allCategories.FirstOrDefault(x => x.Caption == caption);
			if (_lastCategory == null || _lastCategory == default(ColumnCategoryStruct))
				return StartCategory(caption);

			return this;
		}
		public ColumnBuilder<T> EndCategory() {
			// Columns added after this carry a null Category and are not renamed by
			// CheckNames4Uniqueness.
			_lastCategory = null;
			return this;
		}

		public ColumnBuilder<T> String(string caption, Expression<Func<T, string>> valueAccessorExpression) {
			var valueAccessor = valueAccessorExpression.Compile();
			AddColumn(caption, Alignment.Left, valueAccessor, value => value, GridColumnFormat.Custom);
			// UsedMemberName must follow AddColumn because it writes to the column just made
			// current.
			UsedMemberName(valueAccessorExpression);
			return TextFilter();
		}

		public ColumnBuilder<T> StringFunc(string caption, Func<T, string> valueAccessor) {
			AddColumn(caption, Alignment.Left, valueAccessor, value => value, GridColumnFormat.Custom);
			return TextFilter();
		}

		public ColumnBuilder<T> SmartString(string caption, Func<T, string> valueAccessor, ISmartStringMaker smartStringMaker) {
			// The raw string stays the cell value; MakeSmart produces only the display text.
			AddColumn(caption, Alignment.Left, valueAccessor, smartStringMaker.MakeSmart, GridColumnFormat.Custom);
			return TextFilter();
		}

		public ColumnBuilder<T> SinglelineString(string caption, Expression<Func<T, string>> valueAccessorExpression) {
			var valueAccessor = valueAccessorExpression.Compile();
			// SmartString sets _lastColumn to the new column before the member name is recorded
			// below.
			var ret = SmartString(caption, valueAccessor, SmartStringMakerFaсtory.Singleline("   "));
			UsedMemberName(valueAccessorExpression);
			return ret;
		}
		/// <summary>
		///     Описывает типизированную целочисленную колонку.
		/// </summary>
		/// <param name="caption">Описание колонки.</param>
		/// <param name="valueAccessorExpression">Лямбда, вычисляющая значение колонки.</param>
		public ColumnBuilder<T> Int(string caption, Expression<Func<T, int?>> valueAccessorExpression) {
			var valueAccessor = valueAccessorExpression.Compile();
			// Because int? is Nullable<int>, this resolves to the nullable AddColumn overload, so
			// CellType is int and null values give null text. SumAggregator relies on that to pick
			// the int aggregator.
			AddColumn(caption, Alignment.Right, valueAccessor, value => value.ToString(), GridColumnFormat.Integer);
			UsedMemberName(valueAccessorExpression);
			return Filter(new NumericColumnFilter());
		}

		public ColumnBuilder<T> IntFunc(string caption, Func<T, int?> valueAccessor) {
			AddColumn(caption, Alignment.Right, valueAccessor, value => value.ToString(), GridColumnFormat.Integer);
			return Filter(new NumericColumnFilter());
		}

		public ColumnBuilder<T> Long(string caption, Expression<Func<T, long?>> valueAccessorExpression) {
			var valueAccessor = valueAccessorExpression.Compile();
			AddColumn(caption, Alignment.Right, valueAccessor, value => value.ToString(), GridColumnFormat.Integer);
			UsedMemberName(valueAccessorExpression);
			return Filter(new NumericColumnFilter());
		}

		public ColumnBuilder<T> LongFunc(string caption, Func<T, long?> valueAccessor) {
			AddColumn(caption, Alignment.Right, valueAccessor, value => value.ToString(), GridColumnFormat.Integer);
			return Filter(new NumericColumnFilter());
		}

		public ColumnBuilder<T> Decimal(string caption, Expression<Func<T, decimal?>> valueAccessorExpression, string formatString = "{0:#,0.00}") {
			var valueAccessor = valueAccessorExpression.Compile();
			// A null format falls back to the default pattern. With invariant culture 1234.5 shows
			// as 1,234.50; string.Format uses the current culture's separators.
			AddColumn(caption, Alignment.Right, valueAccessor, value => string.Format(formatString ?? "{0:#,0.00}", value),
					  GridColumnFormat.SpaceSeparatedDecimal2);
			UsedMemberName(valueAccessorExpression);
			return Filter(new NumericColumnFilter());
		}

		public ColumnBuilder<T> Bool(string caption, Expression<Func<T, bool?>> valueAccessorExpression) {
			var valueAccessor = valueAccessorExpression.Compile();
			// Null values give null text through the nullable overload, true gives "Да" and false
			// gives "Нет".
			AddColumn(caption, Alignment.Left, valueAccessor, value => value ? "Да" : "Нет", GridColumnFormat.Custom);
			UsedMemberName(valueAccessorExpression);
			// The filter text maps every value that is not true, including null, to "Нет".
			return BoolFilter();
		}

		public ColumnBuilder<T> DecimalFunc(string caption, Func<T, decimal?> valueAccessor, string format = "{0:#,0.00}") {
			AddColumn(caption, Alignment.Right, valueAccessor, value => string.Format(format ?? "{0:#,0.00}", value),
					  GridColumnFormat.SpaceSeparatedDecimal2);
			return Filter(new NumericColumnFilter());
		}

		/// <summary>
		///     Описывает колонку, значение которой является числом, а итог по ней -- суммой.
		/// </summary>
		/// <param name="caption">Описание колонки.</param>
		/// <param name="valueAccessorExpression">Лямбда, вычисляющая значение колонки.</param>
		public ColumnBuilder<T> DecimalSumm(string caption, Expression<Func<T, decimal?>> valueAccessorExpression, string formatString = "{0:#,0.00}") {
			var valueAccessor = valueAccessorExpression.Compile();
			// The wrapper passes the value through unchanged, and SumAggregator then picks the
			// decimal aggregator because CellType is decimal.
			var ret = DecimalFunc(caption, x => {
				var d = valueAccessor(x);
				return d.HasValue ? d.Value : (decimal?)null;
			}, formatString).SumAggregator(formatString);
			UsedMemberName(valueAccessorExpression);
			return ret;
		}

		public ColumnBuilder<T> DecimalSummRounded(string caption, Expression<Func<T, decimal?>> valueAccessorExpression, string format = "{0:#,0.00}",
												   int digitsAfterDot = 2)
		{
			var valueAccessor = valueAccessorExpression.Compile();
			var ret = DecimalFunc(caption, x =>
			{
				var d = valueAccessor(x);
				// Values are rounded before they reach the aggregator, so totals add rounded
				// cells. With 2 digits, 1.005 becomes 1.01 (AwayFromZero) and two such cells total
				// 2.02.
				return d.HasValue ? Math.Round(d.Value, digitsAfterDot, MidpointRounding.AwayFromZero) : (decimal?)null;
			}, format).SumAggregator(format);
			UsedMemberName(valueAccessorExpression);
			return ret;
		}

		public ColumnBuilder<T> DecimalSummFunc(string caption, Func<T, decimal?> valueAccessor, string format = "{0:#,0.00}") {
			// Same as DecimalSumm, but no member name is recorded because there is no expression.
			return DecimalFunc(caption, x => {
				var d = valueAccessor(x);
				return d.HasValue ? d.Value : (decimal?)null;
			}, format).SumAggregator(format);
		}

		public ColumnBuilder<T> DecimalMin(string caption, Expression<Func<T, decimal?>> valueAccessorExpression, string format = "{0:#,0.00}") {
			var valueAccessor = valueAccessorExpression.Compile();
			// MinAggregator always uses the decimal minimum aggregator.
			var ret = DecimalFunc(caption, x => {
				var d = valueAccessor(x);
				return d.HasValue ? d.Value : (decimal?)null;
			}, format).MinAggregator(format);
			UsedMemberName(valueAccessorExpression);
			return ret;
		}

		/// <summary>
		///     Колонка для описания столбца с коллекционными данными.
		/// </summary>
		/// <param name="caption">Заголовок колонки.</param>
		/// <param name="collectionAccessExpr">Как получить коллекционные данные.</param>
		/// <param name="elementIndex">Извлечь элемент с указанным индексом.</param>
		/// <param name="toGui">Конвертер в GUI представления.</param>
		public ColumnBuilder<T> Collection<TCollection, TElement>(string caption, Func<T, TCollection> collectionAccessExpr,
			int elementIndex, Func<TElement, string> toGui)
			where TCollection : class, ICollection<TElement>
			where TElement : IComparable {
			// ElementAtOrDefault yields default(TElement) when elementIndex is beyond the
			// collection's count, and toGui receives that default. The export format is the
			// decimal one whatever TElement is.
			AddColumn(caption, Alignment.Right, x => collectionAccessExpr(x).ElementAtOrDefault(elementIndex),
					  x => toGui(x), GridColumnFormat.SpaceSeparatedDecimal2);
			return this;
		}
		/// <summary>
		/// Метод для того, чтобы исключить повторения при подсчете итогов. Простой пример - это документы,
		/// по которым есть повторения строчек по номенклатуре, дате, сумме (разные только корреспонденция).
		/// Хотим получить сумму на основе документов в предположении, что исходные данные не содержат ошибок.
		/// Такая ситуация достаточно стандартная. И лишь в отчетах типа Оборотные ведомости возникают различия, при которых подсчет на
		/// основе документов и на основе строк в разных считает становятся ощутимыми.
		/// </summary>
		/// <param name="idForDistinctAccessor">Id строки, учитывая который можно избегать повторений при агрегации итогов</param>
		public ColumnBuilder<T> Distinct(Func<T, int> idForDistinctAccessor)
		{
			// The id accessor is stored on the last column with the row object cast to T.
			_lastColumn.ColumnIdForSumDistinctAccessor = x => idForDistinctAccessor((T)x);
			return this;
		}
		
		/// <summary>
		///     Иерархическое расположение строк в группе, значение которых -- строка.
		/// </summary>
		/// <param name="caption">Описание колонки.</param>
		/// <param name="valueAccessor">Лямбда, вычисляющая строковое значение колонки, по которому строится иерархия.</param>
		/// <param name="hierarhicalAccessor">Лямбда, вычисляющая строковое представление иерархии значения valueAccessor.</param>
		public ColumnBuilder<T> Hierarchical(string caption, Func<T, object> valueAccessor, Func<T, List<string>> hierarhicalAccessor) {
			// Cells hold the value's text. The hierarchy path from hierarhicalAccessor is
			// converted element by element to IComparable for the hierarchical accessor and
			// filter.
			AddColumn(caption, Alignment.Left, x => valueAccessor(x)?.ToString(), value => value, GridColumnFormat.Custom);
			return HierarhicalItemAccessor(item => hierarhicalAccessor((T)item).ConvertAll(x => (IComparable)x))
				.Filter(new HierarchicalColumnFilter());
		}

		/// <summary>
		/// Перегруженный вариант, использующий IHierarchyItem
		/// </summary>
		public ColumnBuilder<T> Hierarchical(string caption, Func<T, IHierarchyItem> valueAccessor) {
			// The IHierarchyItem is cast to IComparable, so a value that does not implement
			// IComparable throws an InvalidCastException when the cell is read. The path comes
			// from HierarchyHelper.GetAllParentAndThisItem.
			AddColumn(caption, Alignment.Left, x => (IComparable)valueAccessor(x), value => value?.ToString(), GridColumnFormat.Custom);
			return HierarhicalItemAccessor(item => HierarchyHelper.GetAllParentAndThisItem(valueAccessor((T)item))
				.ConvertAll(x => (IComparable)x)).Filter(new HierarchicalColumnFilter());
		}

		/// <summary>
		///     Описывает типизированную колонку с датой.
		/// </summary>
		/// <param name="caption">Заголовок колонки.</param>
		/// <param name="valueAccessorExpression">Лямбда, вычисляющая значение колонки.</param>
		public ColumnBuilder<T> Date(string caption, Expression<Func<T, DateTime?>> valueAccessorExpression) {
			var valueAccessor = valueAccessorExpression.Compile();
			// A null date gives null text through the nullable AddColumn overload.
			AddColumn(caption, Alignment.Left, valueAccessor, value => value.ToStringRuFormat(), GridColumnFormat.ShortDate);
			UsedMemberName(valueAccessorExpression);
			return Filter(new DateTimeColumnFilter());
		}

		/// <summary>
		///     Описывает типизированную колонку с датой.
		/// </summary>
		/// <param name="caption">Заголовок колонки.</param>
		/// <param name="valueAccessor">Лямбда, вычисляющая значение колонки.</param>
		public ColumnBuilder<T> DateFunc(string caption, Func<T, DateTime?> valueAccessor) {
			AddColumn(caption, Alignment.Left, valueAccessor, value => value.ToStringRuFormat(), GridColumnFormat.ShortDate);
			return Filter(new DateTimeColumnFilter());
		}

		public ColumnBuilder<T> DateWithTime(string caption, Func<T, DateTime?> valueAccessor) {
			// Display uses a fixed 24-hour pattern with seconds, but the export format is still
			// ShortDate, as for date-only columns.
			AddColumn(caption, Alignment.Left, valueAccessor, value => value.ToString("dd.MM.yyyy HH:mm:ss"), GridColumnFormat.ShortDate);
			return Filter(new DateTimeColumnFilter());
		}

		/// <summary>
		///     Регистрирует аггрегатор для сводной информации по колонке.
		/// </summary>
		/// <param name="aggregator">Сумматор итоговой информации.</param>
		public ColumnBuilder<T> Aggregator(ISummaryAggregator aggregator) {
			_lastColumn.Aggregator = aggregator;
			// The aggregator's ToStringFormat overwrites TotalsFormat, so a TotalsFormat call only
			// takes effect if it comes after this.
			_lastColumn.TotalsFormat = aggregator.ToStringFormat;
			return this;
		}

		/// <summary>
		///     Регистрирует в колонке суммирующий аггрегатор.
		///     Колонка может отображать только числа.
		/// </summary>
		public ColumnBuilder<T> SumAggregator(string format = null) {
			// Only int cells, and int? by this check, get the int aggregator. Long, decimal, other
			// cell types and a null CellType all fall through to the decimal aggregator.
			if (_lastColumn.CellType != null) {
				if (_lastColumn.CellType == typeof(int) || _lastColumn.CellType == typeof(int?))
					return Aggregator(new IntSumAggregator(format));
			}
			return Aggregator(new DecimalSumAggregator(format));
		}

		public ColumnBuilder<T> MinAggregator(string format = null) {
			return Aggregator(new DecimalMinAggregator(format));
		}

		public ColumnBuilder<T> HideByDefault() {
			_lastColumn.IsVisible = false;
			return this;
		}

		/// <summary>
		///     Shows or hides the last column by default.
		/// </summary>
		public ColumnBuilder<T> SetVisibility(bool visible) {
			_lastColumn.IsVisible = visible;
			return this;
		}

		public ColumnBuilder<T> UsedMemberName(string name) {
			// The list is created on first use, and duplicates are not filtered, so recording the
			// same name twice stores it twice.
			if (_lastColumn.UsedMemberNames == null)
				_lastColumn.UsedMemberNames = new List<string>();

			_lastColumn.UsedMemberNames.Add(name);

			return this;
		}

		public ColumnBuilder<T> GroupByDefault() {
			_lastColumn.IsGrouped = true;
			return this;
		}

		public ColumnBuilder<T> TextFilter() {
			// Every filter method replaces ColumnFilter, so the last filter call on a column wins.
			_lastColumn.ColumnFilter = new TextColumnFilter();
			return this;
		}

		public ColumnBuilder<T> SeparatedTextFilter(string separator = ", ", TextSearchOptions textSearchOptions = null) {
			_lastColumn.ColumnFilter = new SeparatedTextColumnFilter(separator, null, null, textSearchOptions);
			return this;
		}

		public ColumnBuilder<T> FormatterTextFilter(Func<object, string> formatter, TextSearchOptions textSearchOptions = null) {
			_lastColumn.ColumnFilter = new TextColumnFilter(formatter, null, textSearchOptions);
			return this;
		}

		/// <summary>
		///     Регистрирует фильтр. <see cref="IColumnFilter" />
		/// </summary>
		/// <param name="columnFilter">Фильтр, реализующий <see cref="IColumnFilter" />, или null если колонка не фильтруется.</param>
		public ColumnBuilder<T> Filter(IColumnFilter columnFilter) {
			// Passing null makes the column unfilterable, which is what NoFilter does.
			_lastColumn.ColumnFilter = columnFilter;
			return this;
		}

		public ColumnBuilder<T> NoFilter {
			// This getter has a side effect: reading the property clears the last column's filter.
			get { return Filter(null); }
		}

		/// <summary>
		///     Указывает ширину колонки таблицы.
		/// </summary>
		/// <param name="value">Ширина в пикселах.</param>
		public ColumnBuilder<T> Width(int value) {
			// This is the only modifier that checks for a missing column; before any column exists
			// it does nothing. Columns otherwise keep the 120 set in AddColumn.
			if (_lastColumn == null)
				return this;

			_lastColumn.Width = value;
			return this;
		}

		public ColumnBuilder<T> SummaryBackColor(Color value) {
			_lastColumn.SummaryBackColor = value;
			return this;
		}

		public ColumnBuilder<T> Bold() {
			_lastColumn.Bold = true;
			return this;
		}

		public ColumnBuilder<T> CellBackColorIf(Color color, Func<T, bool> condition) {
			// Rows where the condition is false get SystemColors.Window. A second call replaces
			// the first, so each column keeps only one condition.
			_lastColumn.ColumnItemBackgroundColorAccessor = x => condition((T)x) ? color : SystemColors.Window;
			return this;
		}

		public ColumnBuilder<T> HierarhicalItemAccessor(ColumnHierarhicalItemValueAccessor hierarhicalItemAccessor) {
			_lastColumn.ColumnHierarhicalItemAccessor = hierarhicalItemAccessor;
			return this;
		}

		public ColumnBuilder<T> Place(ColumnPlacement columnPlacement) {
			_lastColumn.Placement = columnPlacement;
			return this;
		}

		public ColumnBuilder<T> SortByDefault(SortOrder sortOrder) {
			_lastColumn.SortOrder = sortOrder;
			return this;
		}

		public ColumnBuilder<T> GroupSortOrder(SortOrder sortOrder) {
			_lastColumn.GroupSortOrder = sortOrder;
			return this;
		}

		private LinkHeadersGridView linkHeadersGridView = null;

		private void InitLinkHeaderGridView(GridView gridView)
		{
			// One wrapper is created per builder from the first grid view passed in; later
			// HeaderLink calls reuse it and ignore their gridView argument.
			if (linkHeadersGridView == null)
			{
				linkHeadersGridView = new LinkHeadersGridView(gridView);
			}
		}

		public void UnbindHeaderLinks() {
			// If HeaderLink was never called there is nothing to unbind.
			if (linkHeadersGridView != null) {
				linkHeadersGridView.UnbindEvents();
			}
		}

		public ColumnBuilder<T> HeaderLink(Action<GridColumn> action, GridView gridView) {
			InitLinkHeaderGridView(gridView);
			linkHeadersGridView.ConvertColumnHeaderToLink(_lastColumn, action);

			return this;
		}

		public ColumnBuilder<T> Link(Action<T> onClick, bool linkForce = false) {
			// This overload leaves LinkAllowedPredicate and LinkIsConditional as they were, and a
			// null onClick clears LinkAction.
			_lastColumn.LinkForce = linkForce;
			_lastColumn.LinkAction = onClick == null ? (Action<object>)null : item => onClick((T)item);
			return this;
		}

		public ColumnBuilder<T> Link(Action<T> onClick, Predicate<T> linkAllowed, bool linkForce = false) {
			_lastColumn.LinkAction = onClick == null ? (Action<object>)null : item => onClick((T)item);
			// The predicate is wrapped with a cast to T and marks the link as conditional.
			_lastColumn.LinkAllowedPredicate = x => linkAllowed((T)x);
			_lastColumn.LinkIsConditional = true;
			_lastColumn.LinkForce = linkForce;
			return this;
		}

		public ColumnBuilder<T> HtmlLink(Action<string, T> onClick) {
			// The callback receives the string argument and the row object cast to T; null clears
			// the action.
			_lastColumn.HtmlLinkAction = onClick == null ? (Action<string, object>)null : (s, item) => onClick(s, (T)item);

			return this;
		}

		public ColumnBuilder<T> Html() {
			_lastColumn.Html = true;
			return this;
		}

		public ColumnBuilder<T> Image() {
			_lastColumn.Image = true;
			return this;
		}

		private ColumnBuilder<T> EnumTextFilter()
		{
			// Enum values are matched by the same description text the cell shows. A null value
			// filters as an empty string, while its display text is null.
			_lastColumn.ColumnFilter = new TextColumnFilter(value =>
			{
				var enumValue = value as Enum;

				if (enumValue != null)
				{
					return enumValue.GetDotnetDescription() ?? enumValue.GetMirivexDescription();
				}

				if (value == null) return "";

				return value.ToString();
			}, null, null);
			return this;
		}
			
		private ColumnBuilder<T> BoolFilter() {
			_lastColumn.ColumnFilter = new TextColumnFilter(value => true.Equals(value) ? "Да" : "Нет", null, null);
			return this;
		}

		private void UsedMemberName<T2>(Expression<Func<T, T2>> valueAccessorExpression) {
			// Records a member name only for simple accessors. For x => x.Name the body is a
			// member access and "Name" is stored. For a value-type property read through Func<T,
			// int?> or Func<T, object>, the body is a Convert, and the name is stored only when
			// the member's owner is T or a base type. So (object)x.Order.Amount stores nothing,
			// while the plain x.Order.Amount body stores "Amount".
			var expression = valueAccessorExpression as LambdaExpression;

			if (expression == null) return;
			if (expression.Body.NodeType != ExpressionType.MemberAccess && expression.Body.NodeType != ExpressionType.Convert) return;
			if (expression.Parameters.Count != 1 || expression.Parameters[0].Type != typeof(T)) return;

			if (expression.Body.NodeType == ExpressionType.MemberAccess) {
				var member = expression.Body as MemberExpression;
				if (member != null)
					UsedMemberName(member.Member.Name);
			}

			if (expression.Body.NodeType == ExpressionType.Convert) {
				var unary = expression.Body as UnaryExpression;
				if (unary != null) {
					var member = unary.Operand as MemberExpression;
					if (member != null && member.NodeType == ExpressionType.MemberAccess && member.Expression.Type.IsAssignableFrom(typeof(T)))
						UsedMemberName(member.Member.Name);
				}
			}
		}

		private ColumnBuilder<T> AddColumn<TValue>(string caption, Alignment alignment, Func<T, TValue> valueAccessor, Func<TValue, string> toStringConverter,
												   GridColumnFormat excelFormat) where TValue : IComparable {
			// Name and Caption both start as the caption, and the width starts at 120. The row
			// object is cast to T, so rows of another type throw an InvalidCastException.
			var c = new Column(caption, caption, 120, item => valueAccessor((T)item), typeof(T)) {
				CellType = typeof(TValue),
				ValueToStringConverter = item => toStringConverter((TValue)item),
				ColumnExcelDataFormat = excelFormat,
				Alignment = alignment
			};

			// _lastColumn is set before Add because Add raises ListChanged, which runs the name
			// check on the list that already holds the new column.
			c.Category = _lastCategory;
			_lastColumn = c;
			Columns.Add(c);

			return this;
		}

		private ColumnBuilder<T> AddColumn<TValue>(string caption, Alignment alignment, Func<T, TValue?> valueAccessor, Func<TValue, string> toStringConverter,
												   GridColumnFormat excelFormat) where TValue : struct, IComparable {
			// CellType is the underlying struct type, not the nullable one. A null cell gives null
			// text without calling the converter.
			var c = new Column(caption, caption, 120, item => valueAccessor((T)item), typeof(T)) {
				CellType = typeof(TValue),
				ValueToStringConverter = item => item == null ? null : toStringConverter((TValue)item),
				Alignment = alignment,
				ColumnExcelDataFormat = excelFormat
			};

			c.Category = _lastCategory;
			_lastColumn = c;
			Columns.Add(c);

			return this;
		}

		/// <summary>
		/// Target of every modifier; it stays null until the first column method runs.
		/// </summary>
		private Column _lastColumn;

		/// <summary>
		/// Null means columns added now have no category.
		/// </summary>
		private ColumnCategoryStruct? _lastCategory;

		void CheckNames4Uniqueness() {
			// Groups columns by Name and keeps the groups that Several selects; WithEnumerable
			// adapts the binding list for LINQ.
			var colGroups = Columns.WithEnumerable().GroupBy(x => x.Name).Where(x => x.Several());
			foreach (var colGroup in colGroups) {
				// Despite its name, this is true when some single category, null included, holds
				// more than one column of that name; renaming happens only when it is false.
				var hasUniqueCategories = colGroup.GroupBy(x => x.Category).Any(x => x.Several());
				if (!hasUniqueCategories) {
					// Captions follow the new names only if every column in the group still had
					// Caption equal to Name.
					var captionShoulBeRechanged = colGroup.All(x => Equals(x.Name, x.Caption));
					foreach (var column in colGroup) {
						if (column.Category == null) continue;
						// If Several means more than one, Sum in categories A and B becomes "Sum
						// (A)" and "Sum (B)". A third Sum added later in C then has a unique name,
						// so it keeps "Sum". Columns without a category keep their name.
						column.Name = column.Name + " (" + column.Category.Value.Caption + ")";
						if (captionShoulBeRechanged) {
							column.Caption = column.Name;
						}
					}
				}
			}
		}

		ColumnBuilder<T> GroupItemAccessor<TValue, TGroupItem>(Func<TValue, TGroupItem> toGroupItemConverter) where TGroupItem : IComparable {
			var prev = _lastColumn.GroupItemAccessor;
			// The new accessor wraps the previous one instead of replacing it, so calls compose,
			// such as a date followed by a month extractor. It needs an existing GroupItemAccessor
			// on the column, and that value must cast to TValue.
			_lastColumn.GroupItemAccessor = item => {
				var v = (TValue)(object)prev(item);
				return toGroupItemConverter(v);
			};
			return this;
		}

		public ColumnBuilder<T> NoSort() {
			_lastColumn.AllowSort = false;
			return this;
		}

		public ColumnBuilder<T> Hint(string hint) {
			// Stored on the last column only.
			_lastColumn.Hint = hint;
			return this;
		}

		public ColumnBuilder<T> TotalsFormat(string format)
		{
			// Overrides the format that Aggregator copied, so it must follow the aggregator call
			// in the chain.
			_lastColumn.TotalsFormat = format;
			return this;
		}
	}
}
