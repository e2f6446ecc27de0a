/*
 * List view of 223 purchase plans. It adds events for loading from ЕИС, selection changes and the
 * printed form to the base dictionary view.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.ПланЗакупок223List
{
    internal interface IPurchasePlan223DictionaryView : IDictionaryView
    {
        event EventHandler ЗагрузитьИзЕисClicked;
        event EventHandler<PurchasePlan223EventArgs> SelectedChanged;
        event EventHandler ПечатнаяФормаClicked;
    }
}
