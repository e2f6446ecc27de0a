/*
 * Repository item that runs its action for a value on a grid row click.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace Mirivex.Controls.DXGrid
{
	public interface IMultiselectClickableRepositoryItem
	{
		void ExecuteEvent(object value, RowClickEventArgs clickArgs);
	}
}
