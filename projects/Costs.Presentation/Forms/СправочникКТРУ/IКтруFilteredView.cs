/*
 * View contract for a filtered КТРУ page: InitAndShow gets a parent item, its children and a host
 * Control, FillView loads new data, and GetFilterValues returns the current characteristic filter
 * values, which the presenter can read when FilterChanged fires.
 */
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenKlassifEventArgs = Mirivex.Presentation.OpenКлассификаторEventArgs;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public interface IКтруFilteredView : IКтруListPageView
    {
        event EventHandler<OpenKlassifEventArgs> OpenКлассификаторClicked;
        event EventHandler FilterChanged;

        void InitAndShow(КТРУ parentKtru, List<КТРУ> childrenKtru, Control parent);
        void FillView(List<КТРУ> data);
        List<ЗначениеФильтраХарактеристик> GetFilterValues();
        bool IsModal { get; }
    }
}
