/*
 * Modal editor for ПланОплатыПГ that also shows how much of the overall total is still left to
 * plan. The remainder is recomputed when the view is shown and when the user leaves the Сумма
 * field. It draws on the overall total from общаяСуммаProvider, the sum over all plans in
 * планыОплатыDataSource, and the edited plan's amount both as stored and as currently typed.
 * StartAdd prefills a new plan with the current year and default КБК, and validation errors go to
 * ValidationFailsResultPresenter.
 */
namespace Costs.Presentation.Presenters.Editors
{
    using System.Linq;
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;
    using System;
    using System.Collections.Generic;
    using Domain.ПГ;
    using FormsCommonControls.ОшибкиИПредупреждения;
    using global::Costs.Presentation.Presenters.Providers;
    using Presentation.UIMappings;

    public class ПланОплатыПГEditor : ModalEditorPresenter<ПланОплатыПГ>
    {
        private readonly IПланОплатыПГEditView view;
        private readonly Func<decimal?> общаяСуммаProvider;
        private readonly IDataSource<int> год;
        private ValidationFailsResultPresenter validationFailsResultPresenter;
        private IDataSource<ICollection<ПланОплатыПГ>> планыОплатыDataSource;
        private КбкDefaultValueProvider кбкDefaultValueProvider;

        public ПланОплатыПГEditor(IПланОплатыПГEditView view, IUIMapper uiMapper, Func<decimal?> общаяСуммаProvider, 
            IDataSource<ICollection<ПланОплатыПГ>> планыОплатыDataSource, IDataSource<int> год, 
            КбкDefaultValueProvider кбкDefaultValueProvider, ValidationFailsResultPresenter validationFailsResultPresenter)
            : base(view, uiMapper)
        {
            this.view = view;
            this.общаяСуммаProvider = общаяСуммаProvider;
            this.планыОплатыDataSource = планыОплатыDataSource;
            // Recalculation runs on leaving the field rather than on each keystroke.
            view.СуммаLeave += (sender, args) =>RefreshОсталосьЗапланировать();
            this.год = год;
            this.кбкDefaultValueProvider = кбкDefaultValueProvider;
            this.validationFailsResultPresenter = validationFailsResultPresenter;
            view.ИсточникФинансирования.ValueChanged += ИсточникФинансированияOnValueChanged;
            // Computes the remainder as soon as the form is visible, before any edit.
            view.Shown += (s, a) => { RefreshОсталосьЗапланировать(); };
        }

        protected override ПланОплатыПГ CreateEntityOnAddNew()
        {
            return new ПланОплатыПГ();
        }

        private void ИсточникФинансированияOnValueChanged(object sender, ValueEventArgs<Domain.ИсточникФинансирования> args)
        {
            if (args.ValueState.IsValid)
            {
                var val = args.ValueState.Value;
            }
        }

        public override ПланОплатыПГ StartAdd()
        {
            var entity = new ПланОплатыПГ(год.Value, кбкDefaultValueProvider.Value, null);
            return StartAddOnBase(entity.CreateCopy());
        }

        private void RefreshОсталосьЗапланировать()
        {
            var суммаГпзService = общаяСуммаProvider();
            // With no overall total, the remainder is cleared rather than shown as a number.
            if (!суммаГпзService.HasValue)
            {
                view.SetОсталосьЗапланироватьНаСумму(null);
                return;
            }
            // An invalid typed amount also clears the remainder, so no figure is built from bad
            // input.
            if(!view.ОбщаяСумма.IsValid)
            {
                view.SetОсталосьЗапланироватьНаСумму(null);
                return;
            }

            // Sums every plan in the data source.
            var внесеннаяСумма = планыОплатыDataSource.Value.Sum(x => x.ОбщаяСумма);
            var текущаяСумма = GetEditedObject().ОбщаяСумма;
            var текущаяСуммаИзВида = view.ОбщаяСумма.Value;
            // The stored amount of the edited plan is added back, so that a plan already in the
            // data source is not counted twice, and then the typed amount is taken off. Example:
            // total 1000; plans summing to 600, including this plan's stored 200; typed 250. The
            // result is 1000 - 600 + 200 - 250 = 350.
            var остаток = суммаГпзService.Value - внесеннаяСумма + текущаяСумма - текущаяСуммаИзВида;
            view.SetОсталосьЗапланироватьНаСумму(остаток);
        }

        protected override void OnErrorsOccured(ErrorsEventArgs args)
    	{
            validationFailsResultPresenter.ShowErrors(args.FailsResult, args.Title);
        }
    }
}
