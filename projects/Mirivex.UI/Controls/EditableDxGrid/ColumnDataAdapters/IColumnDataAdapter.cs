/*
 * Gets and sets a row object's cell value by column caption; it also compares values as an
 * IComparer.
 */
using System.Collections;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
	public interface IColumnDataAdapter : IComparer
	{
		object GetValue(string caption, object row);

		void SetValue(string caption, object rowObject, object cellValue);
	}
}
