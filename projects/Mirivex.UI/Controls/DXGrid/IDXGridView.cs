/*
 * Grid contracts: a row color delegate, and a fluent column whose Default and Validate both return
 * the column for chaining. There is also storage that saves and loads MRU items, and a grid whose
 * columns and group panel flag can be serialized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JetBrains.Annotations;
using Mirivex.Clr;
using DevExpress.XtraGrid.Columns;

namespace Mirivex.Controls.DXGrid {
	public delegate void DXGridViewRowColorEventHandler(DXGridView sender, Costs.Controls.DXGrid.DXGridViewRowColorEventArgs args);

	public interface IColumn<T>
	{
		IColumn<T> Default(T defValue);
		IColumn<T> Validate(Func<T, bool> isValid, string errorMessage);
	}

	public interface IMruStorage
	{
		void Save(IEnumerable<MruItem> items);
		IEnumerable<MruItem> Load();
	}

	public interface ISerializableGrid
	{
		[NotNull]
		GridColumnCollection Columns { get; }
		bool ShowGroupPanel { get; set; }
	}
}
