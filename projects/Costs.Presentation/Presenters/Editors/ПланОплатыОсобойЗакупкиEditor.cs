/*
 * Modal editor for ПланОплатыОсобойППГ whose add starts from an empty entity. At construction, it
 * shows or hides the view's Подразделение field according to the module's Подразделения setting.
 */
namespace Costs.Presentation.Presenters.Editors
{
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Infrastructure.Настройки;
    using Domain.ПГ;

    public class ПланОплатыОсобойЗакупкиEditor : ModalEditorPresenter<ПланОплатыОсобойППГ>
    {
        protected override ПланОплатыОсобойППГ CreateEntityOnAddNew()
        {
            return new ПланОплатыОсобойППГ();
        }

        public ПланОплатыОсобойЗакупкиEditor(IПланОплатыОсобойЗакупкиEditView view, IUIMapper uiMapper, IModuleSettings settings) : base(view, uiMapper)
        {
            view.SetПодразделениеVisible(settings.Подразделения);
        }
    }
}
