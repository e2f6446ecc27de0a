/*
 * Column map that also gives the value state to use when a value cannot be calculated.
 */
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;

namespace Mirivex.Controls.EditableDxGrid
{
	public interface ICalculativeMap<T> : IColumnMap<T>
	{
		IColumnValueState CantCalculateState();
	}
}
