/*
 * Presents a modal editor for a single ОбъектЗакупки. The constructor attaches a handler that runs
 * when the view's KTRU switch changes. The handler looks up the full KTRU entry for the current
 * ОКПД2_КТРУ value and hands it to the view. It swaps the catalogue characteristics for the
 * entry's own and may adopt the entry's unit of measure. Before the view is filled, the
 * characteristics dialog is enabled only for entities classified by ОКПД2.
 */
using System;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Domain.Характеристики;
using Costs.Infrastructure.Tools;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ОбъектЗакупкиEditor : ModalEditorPresenter<ОбъектЗакупки>
    {
        private readonly IОбъектЗакупкиEditorView _view;
        private readonly IПоискКТРУService _поискКтруService;

        public ОбъектЗакупкиEditor(IОбъектЗакупкиEditorView view, IUIMapper uiMapper, IПоискКТРУService поискКтруService)
            : base(view, uiMapper)
        {
            _view = view;
            _поискКтруService = поискКтруService;

            _view.SwitchControlКТРУValueChanged += (s, args) =>
            {
                 var ktru = _поискКтруService.FindFullКтру(_view.ОКПД2_КТРУ.Value);

                view.SetKtru(ktru);

                // Each KTRU characteristic is converted into a purchase-object characteristic,
                // with values copied in the OnlyForRequired mode.
                var xars = ktru.With(x => x.Характеристики)
                    .WithEnumerable()
                    .SelectWith(x => ХарактеристикаКТРУЭлементСправочникаConverter.ToХарактеристикаОбъектаЗакупки(x, ХарактеристикаКТРУЭлементСправочникаConverter.CopyValuesMode.OnlyForRequired));

                // Entries whose ИзСправочника is false are kept and placed first, and the rest are
                // replaced by the new list. For example, two manual entries, three old catalogue
                // entries and four new ones give six.
                view.Характеристики.Value = _view.Характеристики.Value
                    .WithEnumerable()
                    .Where(x => !x.ИзСправочника)
                    .Concat(xars)
                    .ToList();

                var ei = ktru.With(x => x.ЕдиницаИзмеренияList)
                    .WithEnumerable()
                    .SingleOrDefaultSafe();
                if (ei != null)
                {
                    // The unit is set only when it differs from what the view currently yields,
                    // which avoids a redundant change of the control.
                    if (!ei.Equals(view.ЕдиницаИзмерения.WithOrDefaultWhenNotValid(x => x.Value)))
                    {
                        view.ЕдиницаИзмерения.Value = ei;
                    }
                }
            };
        }

        protected override ОбъектЗакупки CreateEntityOnAddNew()
        {
            return new ОбъектЗакупки();
        }

        /// <summary>
        /// Always returns true, so filling always proceeds.
        /// </summary>
        protected override bool BeforeFillView(ОбъектЗакупки entity)
        {
            _view.SetDialogDataSourceViewХарактеристикиEnabled(entity.КлассификаторКода == КлассификаторКода.ОКПД2);

            return true;
        }
    }
}
