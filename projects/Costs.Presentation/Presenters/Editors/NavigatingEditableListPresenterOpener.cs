/*
 * Extends the list opener so that opening an item first runs the navigator, switching to the
 * relevant view before the item is opened.
 */
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.ListPresenters;

namespace Costs.Presentation.Presenters.Editors
{
    public class NavigatingEditableListPresenterOpener<T> : EditableListPresenterOpener<T> where T: class, ICopyFactory<T>
    {
        private readonly IViewNavigator _viewNavigator;

        public NavigatingEditableListPresenterOpener(IViewNavigator viewNavigator, EditableListDataSource<T> editableListDataSource) : base(editableListDataSource)
        {
            _viewNavigator = viewNavigator;
        }

        /// <summary>
        /// Navigation happens before the open request and runs whether or not the open then
        /// succeeds.
        /// </summary>
        public override bool TryOpen(T value)
        {
            _viewNavigator.Navigate();
            return base.TryOpen(value);
        }
    }
}
