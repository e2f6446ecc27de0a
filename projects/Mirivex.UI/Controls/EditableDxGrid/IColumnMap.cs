/*
 * Maps an object of T to a captioned column, giving a value state read from an object or an
 * initial value state.
 */
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;

namespace Mirivex.Controls.EditableDxGrid {
	public interface IColumnMap<T> {
		string ColumnCaption { get; }
		IColumnValueState GetValueFromObject(T domainObject);
		IColumnValueState GetInitValue();
	}
}
