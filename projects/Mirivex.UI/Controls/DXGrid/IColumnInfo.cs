/*
 * Describes a grid column: name, caption, settable visibility, an optional group category and a
 * filtered flag.
 */
namespace Mirivex.Controls.DXGrid
{
	public interface IColumnInfo
	{
		string Name { get; }
		string Caption { get; }
		bool Visible { get; set; }

		Mirivex.Controls.GroupList.ColumnCategoryStruct? Category { get; }

		bool Filtered { get; }
	}
}
