/*
 * Wraps a ModalPersistingEntityEditor built on the same view and passes Mode, StartAdd and
 * StartEdit through to it. Only StartEdit adds a step of its own: it locks the view for a
 * permanent method before handing the template on.
 */
using Costs.Controls;
using Costs.Domain;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники
{
    /// <summary>
    /// Modal editor of a purchase method that saves through the purchase-method service. A permanent
    /// (built-in) method opens read-only.
    /// </summary>
    public class СпособЗакупкиPresenter : IModalEditor<СпособЗакупки>
    {
        private readonly IСпособЗакупкиEditView view;
        private readonly ModalPersistingEntityEditor<СпособЗакупки> editor;

        public СпособЗакупкиPresenter(IСпособЗакупкиEditView view, IUIMapper mapper, IСпособЗакупкиService service)
        {
            this.view = view;
            editor = new ModalPersistingEntityEditor<СпособЗакупки>(view, mapper, service);
        }

        public EditorMode Mode => editor.Mode;

        public СпособЗакупки StartAdd()
        {
            return editor.StartAdd();
        }

        public СпособЗакупки StartEdit(СпособЗакупки template)
        {
            // A null template skips the check and goes straight to the editor. DisableEdit is
            // called before editor.StartEdit, which works on the same view.
            if (template != null && template.Перманентный)
            {
                view.DisableEdit();
            }
            return editor.StartEdit(template);
        }
    }
}
