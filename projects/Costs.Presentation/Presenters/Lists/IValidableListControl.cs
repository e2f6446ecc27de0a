using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    /// <summary>
    /// A value-object list that can show validation failures on its rows (ValidableListPresenter
    /// drives it; the list presenters fill it).
    /// </summary>
    public interface IValidableListControl<T> : IValueObjectListView<T>, IValidableListControlBehavior
    {
    }
}
