/*
 * Modal editor presenter for a single ПереплатаGridRow; new entries start as empty rows dated at
 * the current time.
 */
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors
{
    internal class ПереплатаPresenter : ModalEditorPresenter<ПереплатаGridRow>
    {
        /// <summary>
        /// The cast throws InvalidCastException when the view does not implement IEditorViewOk.
        /// </summary>
        public ПереплатаPresenter(IEditorView view, IUIMapper uiMapper)
            : base((IEditorViewOk) view, uiMapper)
        {

        }

        protected override ПереплатаGridRow CreateEntityOnAddNew()
        {
            return new ПереплатаGridRow();
        }
    }
}
