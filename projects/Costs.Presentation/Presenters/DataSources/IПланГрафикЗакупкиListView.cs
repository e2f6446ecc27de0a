/*
 * Minimal list view that the presenter can clear and fill with Закупка items.
 */
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public interface IПланГрафикЗакупкиListView
    {
        void ClearList();
        void AddItem(Закупка закупка);
    }
}
