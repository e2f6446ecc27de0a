/*
 * List view of ПГ20 plans. Besides the base dictionary behaviour it raises events for loading from
 * ЕИС, copying to the next year and changes of the selected plan.
 */
using System;
using Costs.Presentation.Forms.ПланГрафик;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20.ПланГрафикЗакупокList
{
    internal interface ITenderPlan20DictionaryView : IDictionaryView
    {
        event EventHandler ЗагрузитьИзЕисClicked;
        event EventHandler КопироватьНаСледующийГодClicked;
        event EventHandler<TenderPlanEventArgs> SelectedChanged;
    }
}
