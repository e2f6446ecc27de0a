/*
 * View contract for the characteristic filters: Init receives the characteristics to offer, and
 * FillSelectedFilterValues restores earlier choices. GetFilterValues and GetSelectedFilters read
 * the current state back, and UpdateAndDisableFilters takes a new set of characteristics.
 * FilterChanged and ApplyFilter are separate events.
 */
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Domain;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public interface IКтруФильтрыХарактеристикView : IView
    {
        event EventHandler ApplyFilter;
        event EventHandler FilterChanged;
        void Init(IList<ХарактеристикаКТРУЭлементСправочника> kharList);
        void Show();
        void FillSelectedFilterValues(List<ЗначениеФильтраХарактеристик> data);
        List<ЗначениеФильтраХарактеристик> GetFilterValues();
        List<ХарактеристикаКТРУЭлементСправочника> GetSelectedFilters();
        void UpdateAndDisableFilters(IList<ХарактеристикаКТРУЭлементСправочника> kharList);
    }
}
