/*
 * Cell value state: the value, whether it is valid, and an error message.
 */
namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters {
	public interface IColumnValueState {
		object Value { get; }
		bool IsValid { get; }
		string ErrorMessage { get; }
	}
}
