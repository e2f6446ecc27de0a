/*
 * Wraps a Column and gives the grid its caption, link, html, image, sort, aggregation and filter
 * settings, mostly by forwarding each call to that column. The constructor subscribes to the
 * column's filter, so filter changes come back out as FilterChanged with a FilterChangedArgs that
 * carries the column. In edit mode, values come from an attached DataSource; otherwise they come
 * from the column's item accessor. Filter state is written to and read from XML per column, keyed
 * by the column name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Mirivex.Clr;
using Mirivex.Clr.Filters;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;
using System.Collections.Generic;
using Mirivex.UICommon;
using DevExpress.XtraGrid.Columns;

namespace Mirivex.Controls.DXGrid
{
	public class ColumnWrapper
	{
		/// <summary>
		/// Every member below reads from this column, and the constructor dereferences it at once,
		/// so a wrapper can't be built around null.
		/// </summary>
		private Column Column { get; set; }

		public string ColumnName { get; private set; }

		/// <summary>
		/// Assigned from outside; while it is null, GetValue ignores edit mode and DiscardChanges
		/// does nothing.
		/// </summary>
		public ColumnDataSourceBase DataSource { get; set; }

		public event EventHandler<FilterChangedArgs> FilterChanged;

		public ColumnColorAccessor ColumnItemBackgroundColorAccessor { get { return Column.ColumnItemBackgroundColorAccessor; } }
		public bool FilterEnabled { get { return Column.ColumnFilter != null && Column.ColumnFilter.Enabled; } }
		public string Caption { get { return Column.Caption; } }
		public ColumnCategoryStruct? Category { get { return Column.Category; } }
		public bool IsVisible { get { return Column.IsVisible; } }
		public bool Aggregatable { get { return Column.Aggregator != null; } }
		/// <summary>
		/// Reads Aggregator without a null check, so callers must read this only when Aggregatable
		/// is true, as FixDxLayoutNode does by filtering on Aggregatable first.
		/// </summary>
		public string AggregatorFormat { get { return Column.Aggregator.ToStringFormat; } }
		public Alignment Alignment { get { return Column.Alignment; } }
		public ColumnPlacement Placement { get { return Column.Placement; } }
		public bool AllowFilter { get { return Column.ColumnFilter != null; } }
		public bool AllowSort { get { return Column.AllowSort; } }
		public bool Link { get { return Column.Link; } }
		public bool LinkIsConditional { get { return Column.LinkIsConditional; } }
		public bool LinkForce { get { return Column.LinkForce; } }
		public Predicate<object> LinkAllowedPredicate { get { return Column.LinkAllowedPredicate; } }
		public bool Html { get { return Column.Html; } }
		public bool Image { get { return Column.Image; } }
		/// <summary>
		/// True when any one of Link, Html or Image is set.
		/// </summary>
		public bool HasInplaceControl { get { return Link || Html || Image; } }
		public string TotalsFormat { get { return Column.TotalsFormat; } }

		public void DoLinkAction(object obj)
		{
			// LinkAction is optional, so a column without one ignores link clicks.
			if (Column.LinkAction != null)
				Column.LinkAction(obj);
		}

		public void DoHtmlLinkAction(string s, object obj)
		{
			Column.HtmlLinkAction(s, obj);
		}

		public SortOrder SortOrder { get { return Column.SortOrder; } }

		public bool CustomSort { get { return Column.Comparitor != null; } }

		public int Sort(object x, object y)
		{
			// Calls Comparitor directly, so this may be used only when CustomSort is true.
			return Column.Comparitor(x, y);
		}

		public Color SummaryBackColor { get { return Column.SummaryBackColor; } }

		public ColumnWrapper(Column aColumn)
		{
			Column = aColumn;
			ColumnName = Column.Name;
			// The subscription is made only if a filter exists at construction time, so a filter
			// added to the column later does not raise FilterChanged.
			if (Column.ColumnFilter != null)
				Column.ColumnFilter.FilterChanged += ColumnFilterOnFilterChanged;
		}

		public object GetValue(object source, bool editMode)
		{
			// For example, GetValue(row, true) with a DataSource returns the in-progress edit,
			// while GetValue(row, false) always reads the row through the accessor.
			if (editMode && DataSource != null)
				return DataSource.EditedValue;
			return Column.ColumnItemAccessor(source);
		}

		public string GetValueDisplayText(object value)
		{
			return Column.GetValueDisplayText(value).NullAsEmpty();
		}

		/// <summary>
		/// A null totalValue starts a fresh accumulator, so the first row passes null and each
		/// later row passes back the previous result; with no aggregator the result is null.
		/// </summary>
		public object Aggregate(object totalValue, object source)
		{
			var aggregator = Column.Aggregator;
			if (aggregator == null)
				return null;
			object accumulator = totalValue;
			if (accumulator == null)
				accumulator = aggregator.GetEmptyAccumulator();
			return aggregator.AggregateItem(accumulator, source, Column);
		}

		public void DiscardChanges(object value)
		{
			// Rereads the row through the accessor and overwrites the pending edit with it.
			if (DataSource != null)
				DataSource.EditedValue = GetValue(value, false);
		}

		/// <summary>
		/// Acts as a toggle: clicking an enabled filter clears it, while clicking an inactive one
		/// fills it with the column's current values and shows it at the given point and width.
		/// </summary>
		public void ShowOrClearFilter(Point point, int width, IEnumerable<object> columnValues)
		{
			var columnFilter = Column.ColumnFilter;
			if (columnFilter != null)
			{
				if (columnFilter.Enabled)
				{
					columnFilter.Clear();
				}
				else
				{
					columnFilter.Items = columnValues;
					columnFilter.Show(point, width);
				}
			}
		}

		public bool IsУдовлетворяетФильтру(object source)
		{
			// A column without a filter accepts every row; otherwise the filter is called through
			// IFilter<object>.
			return Column.ColumnFilter == null || ((IFilter<object>)Column.ColumnFilter).Check(source);
		}

		/// <summary>
		/// Writes nothing for a column without a filter; DXGridStateSerializer later matches the
		/// Name attribute against ColumnName to restore the filter.
		/// </summary>
		public void SerializeColumnFilter(XmlTextWriter xmlTextWriter)
		{
			var filter = Column.ColumnFilter;
			if (filter != null)
			{
				xmlTextWriter.WriteStartElement("ColumnFilterState");
				xmlTextWriter.WriteAttributeString("Name", Column.Name);
				filter.Serialize(xmlTextWriter);
				xmlTextWriter.WriteEndElement();
			}
		}

		public void DeserializeFilter(XmlNode filterNode)
		{
			var filter = Column.ColumnFilter;
			if (filter != null)
				filter.DeSerialize(filterNode);
		}

		public void ClearFilter()
		{
			var columnFilter = Column.ColumnFilter;
			if (columnFilter != null)
				columnFilter.Clear();
		}

		private void ColumnFilterOnFilterChanged()
		{
			// Re-raises the filter's event with this wrapper as the sender.
			if (FilterChanged != null)
				FilterChanged(this, new FilterChangedArgs(Column));
		}
	}

	public class FilterChangedArgs : EventArgs
	{
		private readonly Column column;

		public Column Column { get { return column; } }
		/// <summary>
		/// Computed each time it is read, so it shows the filter's current state rather than its
		/// state when the event was raised.
		/// </summary>
		public bool FilterEnabled { get { return column.ColumnFilter != null && column.ColumnFilter.Enabled; } }

		public FilterChangedArgs(Column column)
		{
			this.column = column;
		}
	}
}
