/*
 * The panel mirrors the columns of a provider in a checked list. Ticking an item writes Visible
 * back to its column and raises ColumnVisibleChanged. A double-click or the button raises
 * FilterClicked for the selected column. The refreshing flag separates rebuilding the list from
 * user edits, so a rebuild never writes back to the columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Mirivex.Controls.DXGrid
{
	/// <summary>
	/// Панель выбора колонок таблицы: список колонок (по категориям) с галочками видимости и кнопкой фильтра
	/// выбранной колонки.
	/// </summary>
	public class ColumnChooser : XtraUserControl
	{
		private readonly CheckedListBox list;
		private readonly Button filterButton;
		private bool refreshing;

		public event EventHandler<ObjectEventArgs<IColumnInfo>> FilterClicked;
		public event EventHandler ColumnVisibleChanged;

		public ColumnChooser()
		{
			// CheckOnClick makes a single click toggle visibility instead of first selecting the
			// item.
			list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
			filterButton = new Button { Dock = DockStyle.Bottom, Text = "Фильтр" };
			list.ItemCheck += List_ItemCheck;
			list.DoubleClick += (s, e) => RaiseFilterClicked();
			filterButton.Click += (s, e) => RaiseFilterClicked();
			Controls.Add(list);
			Controls.Add(filterButton);
		}

		/// <summary>
		/// Откуда берутся колонки; при смене список перестраивается.
		/// </summary>
		public IColumnProvider ColumnProvider
		{
			get { return columnProvider; }
			set
			{
				columnProvider = value;
				RefreshData();
			}
		}
		private IColumnProvider columnProvider;

		/// <summary>
		/// Перестраивает список по колонкам провайдера: по категориям (без категории - в категории по умолчанию).
		/// </summary>
		public void RefreshData()
		{
			// The flag is set before the items are cleared and re-added, so any ItemCheck raised
			// during the rebuild is ignored.
			refreshing = true;
			try
			{
				list.Items.Clear();
				if (columnProvider == null)
					return;
				// OrderBy is stable, so columns keep the provider's order within a category.
				// Columns with neither a category nor a default category sort last.
				var columns = columnProvider.Columns
					.OrderBy(x => (x.Category ?? columnProvider.DefaultCategory)?.Order ?? int.MaxValue);
				foreach (var column in columns)
					list.Items.Add(new Item(column, column.Category ?? columnProvider.DefaultCategory), column.Visible);
			}
			finally
			{
				refreshing = false;
			}
		}

		private void List_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (refreshing)
				return;
			var item = (Item)list.Items[e.Index];
			// ItemCheck fires before the check state changes, so the new state is taken from
			// e.NewValue.
			item.Column.Visible = e.NewValue == CheckState.Checked;
			ColumnVisibleChanged?.Invoke(this, EventArgs.Empty);
		}

		private void RaiseFilterClicked()
		{
			// With nothing selected, no event is raised.
			var item = list.SelectedItem as Item;
			if (item != null)
				FilterClicked?.Invoke(this, new ObjectEventArgs<IColumnInfo>(item.Column));
		}

		private class Item
		{
			public Item(IColumnInfo column, GroupList.ColumnCategoryStruct? category)
			{
				Column = column;
				Category = category;
			}

			public IColumnInfo Column { get; }
			private GroupList.ColumnCategoryStruct? Category { get; }

			public override string ToString()
			{
				// A column without a caption shows its name.
				var text = Column.Caption ?? Column.Name;
				// With category caption "Sums" and a filtered column "Total", the item reads
				// "Sums: Total (фильтр)".
				if (Category != null && !string.IsNullOrEmpty(Category.Value.Caption))
					text = Category.Value.Caption + ": " + text;
				return Column.Filtered ? text + " (фильтр)" : text;
			}
		}
	}
}
