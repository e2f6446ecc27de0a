/*
 * Multi-select lookup in two forms: a non-generic one whose methods take the row type on each
 * call, and a typed one fixed to TRow. Both set up columns, fill items, select and read the
 * selected items, set or reset the display formatter, and size the popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Extensions;

// ReSharper disable once CheckNamespace
// Это не ошибка, namespace в одном файле.
namespace Costs.Controls.MultiSelectLookup
{
	public interface IMultiSelectLookup
	{
		/// <summary>
		/// Returns the typed IMultiSelectLookup&lt;TRow&gt;, whose methods need no type argument on
		/// each call.
		/// </summary>
		IMultiSelectLookup<TRow> CreateGenericAccessor<TRow>();

		void SetupColumns<TRow>(Action<IColumnViewSettings<TRow>> setupColumns);

		void FillItemList<TRow>(IEnumerable<TRow> items);

		void SelectItems<TRow>(IEnumerable<TRow> items);

		List<TRow> GetSelectedItems<TRow>();

		/// <summary>
		/// Here the formatter receives the items as objects, whereas the typed form passes TRow
		/// items.
		/// </summary>
		void SetFormatter(Func<IEnumerable<object>, string> format);
		void UseDefaultFormatter();

		void SetPopupSize(Size size);
	}


	public interface IMultiSelectLookup<TRow>
	{
		void SetupColumns(Action<IColumnViewSettings<TRow>> setupColumns);
		void FillItemList(IEnumerable<TRow> items);
		void SelectItems(IEnumerable<TRow> items);
		List<TRow> GetSelectedItems();


		void SetFormatter(Func<IEnumerable<TRow>, string> format);
		void UseDefaultFormatter();

		void SetPopupSize(Size size);
	}
}
