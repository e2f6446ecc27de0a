using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Controls.GroupList.Filters;

namespace Mirivex.Controls.GroupList
{
	/// <summary>
	/// Колонка таблицы: как получить значение строки, как его показать, отсортировать, отфильтровать и подытожить.
	/// Настраивается через <see cref="ColumnBuilder{T}"/>.
	/// </summary>
	public class Column
	{
		private IColumnFilter _columnFilter;
		private ColumnHierarhicalItemValueAccessor _columnHierarhicalItemAccessor;
		private ColumnItemValueAccessor _groupItemAccessor;

		public Column(string name, string caption, int width, ColumnItemValueAccessor columnItemAccessor, Type itemType)
		{
			Name = name;
			Caption = caption;
			Width = width;
			ColumnItemAccessor = columnItemAccessor;
			ItemType = itemType;
			IsVisible = true;
			AllowSort = true;
			IsExpanded = true;
			Alignment = Alignment.Left;
			SortOrder = SortOrder.None;
			GroupSortOrder = SortOrder.None;
			SummaryBackColor = Color.Empty;
		}

		public string Name { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public string Hint { get; set; }

		/// <summary>
		/// Тип строк, для которых построена колонка.
		/// </summary>
		public Type ItemType { get; private set; }

		/// <summary>
		/// Тип значения ячейки (для nullable - базовый тип).
		/// </summary>
		public Type CellType { get; set; }

		public ColumnItemValueAccessor ColumnItemAccessor { get; set; }

		/// <summary>
		/// Значение, по которому строка попадает в группу; по умолчанию - значение ячейки.
		/// </summary>
		public ColumnItemValueAccessor GroupItemAccessor
		{
			get { return _groupItemAccessor ?? ColumnItemAccessor; }
			set { _groupItemAccessor = value; }
		}

		public ColumnHierarhicalItemValueAccessor ColumnHierarhicalItemAccessor
		{
			get { return _columnHierarhicalItemAccessor; }
			set
			{
				_columnHierarhicalItemAccessor = value;
				if (_columnFilter != null)
					_columnFilter.ColumnHierarhicalItemAccessor = value;
			}
		}

		/// <summary>
		/// Фильтр колонки; получает от колонки способы чтения значений строк.
		/// </summary>
		public IColumnFilter ColumnFilter
		{
			get { return _columnFilter; }
			set
			{
				_columnFilter = value;
				if (_columnFilter != null)
				{
					_columnFilter.ColumnItemValueAccessor = ColumnItemAccessor;
					_columnFilter.ColumnHierarhicalItemAccessor = _columnHierarhicalItemAccessor;
				}
			}
		}

		public Func<object, string> ValueToStringConverter { get; set; }
		public GridColumnFormat ColumnExcelDataFormat { get; set; }
		public Alignment Alignment { get; set; }
		public ColumnPlacement Placement { get; set; }
		public ColumnCategoryStruct? Category { get; set; }

		public ISummaryAggregator Aggregator { get; set; }
		public ColumnItemValueAccessor ColumnItemFormattedAccessor { get; set; }

		/// <summary>
		/// В OLAP-режиме колонка суммируется по сливаемым строкам, а не входит в их ключ.
		/// </summary>
		public bool IsOlapAggregatable() => Aggregator != null && Aggregator.IsAggreagateInOlapMode;
		public string TotalsFormat { get; set; }
		public AfterAggregationValueUpdater AfterAggregationValueUpdater { get; set; }
		public Func<object, int> ColumnIdForSumDistinctAccessor { get; set; }
		public Color SummaryBackColor { get; set; }

		public bool AllowSort { get; set; }
		public Comparison<object> Comparitor { get; set; }
		public SortOrder SortOrder { get; set; }
		public SortOrder GroupSortOrder { get; set; }
		public bool IsGrouped { get; set; }
		public bool IsVisible { get; set; }
		public virtual bool IsExpanded { get; set; }
		public virtual bool IsCategoryHeader => false;

		public bool Bold { get; set; }
		public ColumnColorAccessor ColumnItemBackgroundColorAccessor { get; set; }

		public Action<object> LinkAction { get; set; }
		public bool Link => LinkAction != null;
		public bool LinkForce { get; set; }
		public bool LinkIsConditional { get; set; }
		public Predicate<object> LinkAllowedPredicate { get; set; }
		public Action<string, object> HtmlLinkAction { get; set; }
		public bool Html { get; set; }
		public bool Image { get; set; }

		/// <summary>
		/// Члены строки, из которых колонка берёт значение (для выражений вида x => x.Member).
		/// </summary>
		public List<string> UsedMemberNames { get; set; }

		/// <summary>
		/// Текст ячейки: через конвертер колонки, иначе ToString значения.
		/// </summary>
		public string GetValueDisplayText(object value)
		{
			if (ValueToStringConverter != null)
				return ValueToStringConverter(value);
			return value?.ToString();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
