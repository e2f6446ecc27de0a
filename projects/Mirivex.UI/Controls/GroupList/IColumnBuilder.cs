/*
 * Exposes grid columns as a BindingList, which raises ListChanged on edits.
 */
namespace Mirivex.Controls.GroupList
{
	public interface IColumnBuilder
	{
		System.ComponentModel.BindingList<Column> Columns { get; }
	}
}
