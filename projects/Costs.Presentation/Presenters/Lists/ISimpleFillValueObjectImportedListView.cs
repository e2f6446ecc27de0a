/*
 * Imported value-object list view with one extra call to refresh its list.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    public interface ISimpleFillValueObjectImportedListView<T> : IValueObjectImportedListView<T>
    {
        void RefreshList();
    }
}
