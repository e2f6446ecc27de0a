/*
 * Modal editor for ПланОплатыПЗ223 payment plans. StartAdd builds a plan from the current year and
 * the default КБК and opens it via the base class's add-on-base path, so a new plan starts
 * prefilled. OnErrorsOccured sends validation failures to the shared
 * ValidationFailsResultPresenter and does not call the base handler.
 */
namespace Costs.Presentation.Presenters.Editors
{
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;
    using System.Collections.Generic;
    using Domain.ПЗ223;
    using FormsCommonControls.ОшибкиИПредупреждения;
    using Infrastructure.Настройки;
    using global::Costs.Presentation.Presenters.Providers;

    public class ПланОплатыПЗ223Editor : ModalEditorPresenter<ПланОплатыПЗ223>
    {
        private readonly IПланОплатыПЗ223EditView view;
        private readonly IDataSource<int> год;
        private ValidationFailsResultPresenter validationFailsResultPresenter;
        private IDataSource<ICollection<ПланОплатыПЗ223>> планыОплатыDataSource;
        private КбкDefaultValueProvider кбкDefaultValueProvider;

        public ПланОплатыПЗ223Editor(IПланОплатыПЗ223EditView view, IUIMapper uiMapper, IDataSource<ICollection<ПланОплатыПЗ223>> планыОплатыDataSource,
            IDataSource<int> год, КбкDefaultValueProvider кбкDefaultValueProvider, ValidationFailsResultPresenter validationFailsResultPresenter, IModuleSettings settings)
            : base((IEditorViewOk)view, uiMapper)
        {
            this.view = view;
            this.планыОплатыDataSource = планыОплатыDataSource;
            this.год = год;
            this.кбкDefaultValueProvider = кбкDefaultValueProvider;
            this.validationFailsResultPresenter = validationFailsResultPresenter;
        }

        protected override ПланОплатыПЗ223 CreateEntityOnAddNew()
        {
            return new ПланОплатыПЗ223();
        }

        public override ПланОплатыПЗ223 StartAdd()
        {
            // The ПЗ223 plan is built from year and КБК only, with no third argument as in the ПГ
            // editors. Both values are read at call time.
            var entity = new ПланОплатыПЗ223(год.Value, кбкDefaultValueProvider.Value);
            // StartAddOnBase receives the value from CreateCopy, and its result is returned
            // unchanged.
            var result = StartAddOnBase(entity.CreateCopy());
            return result;
        }

        protected override void OnErrorsOccured(ErrorsEventArgs args)
        {
            validationFailsResultPresenter.ShowErrors(args.FailsResult, args.Title);
        }
    }
}
