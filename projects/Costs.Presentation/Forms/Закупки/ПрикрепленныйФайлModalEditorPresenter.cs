using Costs.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки
{
    /// <summary>
    /// Modal editor for a file attached to a procurement. Adding a new file starts from an empty
    /// entity.
    /// </summary>
    public class ПрикрепленныйФайлModalEditorPresenter : ModalEditorPresenter<ПрикрепленныйФайлВЗакупке>
    {
        public ПрикрепленныйФайлModalEditorPresenter(IEditorViewOk view, IUIMapper uiMapper)
            : base(view, uiMapper)
        {
        }

        protected override ПрикрепленныйФайлВЗакупке CreateEntityOnAddNew()
        {
            return new ПрикрепленныйФайлВЗакупке();
        }
    }
}
