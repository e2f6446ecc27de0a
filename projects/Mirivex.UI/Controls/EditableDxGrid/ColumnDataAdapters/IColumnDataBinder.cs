/*
 * Exposes get and set data events for binding a grid column to rows of T.
 */
using System;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
	public interface IColumnDataBinder<T>
	{
		event EventHandler<GridGetDataEventArgs<T>> GetData;

		event EventHandler<GridSetDataEventArgs<T>> SetData;
	}
}
