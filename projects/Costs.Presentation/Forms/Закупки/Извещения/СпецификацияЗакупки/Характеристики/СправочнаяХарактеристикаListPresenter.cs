/*
 * Presents the list of reference characteristics: it fixes the display order, opens an editor for
 * a row and turns the add action into an AddCopyEvent that carries the chosen item. The editor
 * does not work on the row object itself. It gets a fresh copy of the characteristic with the same
 * code, looked up through IПоискКТРУService in the КТРУ whose code was passed to the constructor.
 * Incoming lists are sorted by Order and then Наименование, and SetValue renumbers Order as 1..n
 * in the order of the list it receives.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Tools;
using Costs.Presentation.Controls;
using Costs.Presentation.View.Editors;
using Mirivex.Clr;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using COR = Costs.Domain.Характеристики;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public class СправочнаяХарактеристикаListPresenter : SimpleFillValueObjectListPresenter<COR.ХарактеристикаОбъектаЗакупки>
    {
        public class AddCopyEventArgs : EventArgs
        {
            public COR.ХарактеристикаОбъектаЗакупки Характеристика;
        }

        public event EventHandler<AddCopyEventArgs> AddCopyEvent;

        private readonly IUIFactory ui;
        private readonly IПоискКТРУService _поискКтруService;
        private readonly string _кодКтру;

        public СправочнаяХарактеристикаListPresenter(IUIFactory ui,
            СправочнаяХарактеристикаListControl view,
            IПоискКТРУService поискКтруService,
            string кодКтру,
            bool allowUpdate = true)
            : base(view, null, allowUpdate)
        {
            this.ui = ui;
            _поискКтруService = поискКтруService;
            _кодКтру = кодКтру;
            // Name-based comparer handed to the base list presenter; the ordering by Order is
            // applied separately in SortItemsBeforeSet.
            this.Comparer = new ХарактеристикаComparer();
        }

        private class ХарактеристикаComparer : IComparer<COR.ХарактеристикаОбъектаЗакупки>
        {
            public int Compare(COR.ХарактеристикаОбъектаЗакупки x, COR.ХарактеристикаОбъектаЗакупки y)
            {
                // Null items and null names both compare as an empty string, with case and culture
                // ignored, so "abc" and "ABC" compare equal.
                return StringComparer.InvariantCultureIgnoreCase.Compare(x?.Наименование ?? "", y?.Наименование ?? "");
            }
        }

        protected override (IList<COR.ХарактеристикаОбъектаЗакупки>, bool) SortItemsBeforeSet(
            IEnumerable<COR.ХарактеристикаОбъектаЗакупки> x)
        {
            // Ties on Order are broken by Наименование. For example, (2, "B"), (1, "Z"), (1, "A")
            // becomes A, Z, B.
            return (x.OrderBy(a => a.Order).ThenBy(b => b.Наименование).ToList(), false);
        }

        public override void SetValue(IList<COR.ХарактеристикаОбъектаЗакупки> viewModels, bool sortByComparer)
        {
            // Order is overwritten in place on the passed items before the base call. A list of
            // three gets 1, 2, 3 whatever the earlier values were, so gaps and duplicates
            // disappear.
            for (int i = 0; i < viewModels.Count; i++)
            {
                viewModels[i].Order = i + 1;
            }
            base.SetValue(viewModels, sortByComparer);
        }

        protected override COR.ХарактеристикаОбъектаЗакупки AddOnBase(
            COR.ХарактеристикаОбъектаЗакупки хар)
        {
            // Adding never creates an item here: subscribers receive the selected characteristic,
            // and null goes back to the base.
            AddCopyEvent?.Invoke(this, new AddCopyEventArgs { Характеристика = хар });
            return null;
        }

        protected override IModalExtendedEditor<COR.ХарактеристикаОбъектаЗакупки> GetItemEditor(
            COR.ХарактеристикаОбъектаЗакупки характеристика)
        {
            var справочнаяХарактеристикаView = new СправочнаяХарактеристикаView(ui);
            return new СправочнаяХарактеристикаPresenter(
                справочнаяХарактеристикаView,
                new СправочнаяХарактеристикаUIMapper(справочнаяХарактеристикаView),
                this.GetСправочнаяХарактеристика(характеристика?.Code));
        }

        private COR.ХарактеристикаОбъектаЗакупки GetСправочнаяХарактеристика(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            // The full КТРУ is fetched on each call, that is, each time an editor is opened; if it
            // is not found, there is no reference characteristic.
            var кТру = _поискКтруService.FindFullКтру(_кодКтру);
            if (кТру == null)
            {
                return null;
            }
            // Only the first characteristic whose Код equals code is converted, with all values
            // copied; no match gives null.
            return кТру.Характеристики
                .Where(x => x.Код == code)
                .Take(1)
                .Select(x => ХарактеристикаКТРУЭлементСправочникаConverter.ToХарактеристикаОбъектаЗакупки(x, ХарактеристикаКТРУЭлементСправочникаConverter.CopyValuesMode.All))
                .FirstOrDefault();
        }
    }
}
