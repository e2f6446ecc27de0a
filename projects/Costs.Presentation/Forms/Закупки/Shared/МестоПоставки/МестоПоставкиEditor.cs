/*
 * Modal editor presenter for МестоПоставкиИКодКладр; it hands the view and UI mapper to
 * ModalEditorPresenter and supplies a freshly constructed empty entity when a new record is added.
 */
using Costs.Domain.Закупки;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Shared.МестоПоставки
{
    public class МестоПоставкиEditor: ModalEditorPresenter<Domain.Закупки.МестоПоставкиИКодКладр>
    {
        public МестоПоставкиEditor(IEditorViewOk view, IUIMapper uiMapper)
            : base(view, uiMapper)
        {
        }

        protected override Domain.Закупки.МестоПоставкиИКодКладр CreateEntityOnAddNew()
        {
            return new Domain.Закупки.МестоПоставкиИКодКладр();
        }
    }
}
