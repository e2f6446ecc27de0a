/*
 * Defines a column that stands as a header over a group of inner columns. Setting its expanded
 * state copies that state to each column added to it. It then raises CategoryExpandChanged with
 * the category name and the new state, so listeners hear of the change only after the inner
 * columns already match.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Controls.GroupList
{
	public class ColumnCategoryExpandEventArgs : EventArgs
	{
		public string CategoryName { get; private set; }
		public bool IsExpand { get; private set; }

		public ColumnCategoryExpandEventArgs(string CategoryName, bool IsExpand)
		{
			this.CategoryName = CategoryName;
			this.IsExpand = IsExpand;
		}
	}

	public class ColumnCategory : Column
	{
		public event ColumnCategoryExpandHandler CategoryExpandChanged;
		List<Column> innerColumns;
		private bool isExpand;

		public override bool IsExpanded {
			get { return isExpand; }
			set {
				isExpand = value;
				foreach (var column in innerColumns) {
					column.IsExpanded = isExpand;
				}
				if (CategoryExpandChanged != null) {
					CategoryExpandChanged(this, new ColumnCategoryExpandEventArgs(Name, isExpand));
				}
			}
		}

		public ColumnCategory(ColumnCategoryStruct category) : base(category.Caption, category.Caption, 0, null, typeof(string))
		{
      Category = category;
			IsVisible = false;
			ColumnFilter = null;
			// Sets the field, not the property, so no event fires and the inner list, still
			// unassigned at this point, is not touched.
			isExpand = true;
			innerColumns = new List<Column>();
		}

		public override bool IsCategoryHeader => true;
	    public void AddToCategory(Column column) {
			if (column != null && !innerColumns.Contains(column))
				innerColumns.Add(column);
		}
		public void RemoveFromCategory(Column column) {
			innerColumns.Remove(column);
		}
	}
}
