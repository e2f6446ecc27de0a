/*
 * List view contract for position specifications: it exposes the selected row, the rows left after
 * filtering, column setup, and a refresh request for the presenter to handle.
 */
using System;
using System.Collections.Generic;
using Mirivex.UICommon;
using Costs.Domain.ПЗ223;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    public interface IСпецификацииПозицииПланаЗакупок223ListControl : IValueObjectListView<СпецификацияПозицииПланаЗакупок223>
    {
        event EventHandler RefreshClick;
        СпецификацияПозицииПланаЗакупок223 SelectedValue { get; }
        IList<СпецификацияПозицииПланаЗакупок223> GetFilteredItems();
        void InitializeColumns();
    }
}
