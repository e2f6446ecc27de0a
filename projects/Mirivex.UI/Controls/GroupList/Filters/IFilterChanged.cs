/*
 * Parameterless callback type used for IColumnFilter.FilterChanged.
 */
namespace Mirivex.Controls.GroupList.Filters
{
	public delegate void OnFilterChangedEvent();
}
