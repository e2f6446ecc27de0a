/*
 * Starts editing an object and raises an event when editing finishes.
 */
using Mirivex.UICommon;

namespace Costs.Controls.EditableDxGrid.RepositoryItems
{
	public interface IInLineEditor<T>
    {
	    void StartEdit(T obj);
	    event ObjectHandler<T> EditFinished;
    }
}
