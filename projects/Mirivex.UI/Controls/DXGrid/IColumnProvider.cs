/*
 * Supplies the column descriptions plus an optional default category.
 */
using System.Collections.Generic;

namespace Mirivex.Controls.DXGrid
{
	public interface IColumnProvider
	{
		IList<IColumnInfo> Columns { get; }

		Mirivex.Controls.GroupList.ColumnCategoryStruct? DefaultCategory { get; }
	}
}
