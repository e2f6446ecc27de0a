/*
 * Modal editor for ПланОплатыПГ in the ПГ20 screens. StartAdd builds a plan from the current year
 * and the default КБК and opens it through the base class's add-on-base path, so the form starts
 * prefilled rather than empty. Validation errors raised by the base editor go to the shared
 * ValidationFailsResultPresenter; the override does not call the base handler. The Подразделение
 * field is visible only when the module's Подразделения setting is on.
 */
namespace Costs.Presentation.Presenters.Editors
{
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;
    using System.Collections.Generic;
    using Domain.ПГ;
    using FormsCommonControls.ОшибкиИПредупреждения;
    using Infrastructure.Настройки;
    using global::Costs.Presentation.Presenters.Providers;

    public class ПланОплатыПГ20Editor : ModalEditorPresenter<ПланОплатыПГ>
    {
        private readonly IПланОплатыПГ20EditView view;
        private readonly IDataSource<int> год;
        private ValidationFailsResultPresenter validationFailsResultPresenter;
        private IDataSource<ICollection<ПланОплатыПГ>> планыОплатыDataSource;
        private КбкDefaultValueProvider кбкDefaultValueProvider;

        public ПланОплатыПГ20Editor(IПланОплатыПГ20EditView view, IUIMapper uiMapper, 
            IDataSource<ICollection<ПланОплатыПГ>> планыОплатыDataSource,
            IDataSource<int> год, КбкDefaultValueProvider кбкDefaultValueProvider, 
            ValidationFailsResultPresenter validationFailsResultPresenter, IModuleSettings settings)
            : base(view, uiMapper)
        {
            this.view = view;
            this.планыОплатыDataSource = планыОплатыDataSource;
            this.год = год;
            this.кбкDefaultValueProvider = кбкDefaultValueProvider;
            this.validationFailsResultPresenter = validationFailsResultPresenter;

            // Set once at construction, so a later change to the setting does not affect an editor
            // that already exists.
            this.view.SetПодразделениеVisible(settings.Подразделения);
        }

        protected override ПланОплатыПГ CreateEntityOnAddNew()
        {
            return new ПланОплатыПГ();
        }

        public override ПланОплатыПГ StartAdd()
        {
            // год and the КБК provider are read at each StartAdd call, so the current values are
            // used. The third constructor argument is passed as null.
            var entity = new ПланОплатыПГ(год.Value, кбкDefaultValueProvider.Value, null);
            // Whatever StartAddOnBase returns for the entity.CreateCopy() value is handed straight
            // back to the caller.
            var result = StartAddOnBase(entity.CreateCopy());
            return result;
        }

        protected override void OnErrorsOccured(ErrorsEventArgs args)
    	{
            validationFailsResultPresenter.ShowErrors(args.FailsResult, args.Title);
        }
    }
}
