/*
 * Presenter for the payment dialog: it builds a UI mapper over the view's inner control and
 * supplies a blank payment when the dialog adds a new one.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using JetBrains.Annotations;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal class ОплатаНеустойкиPresenter : ModalEditorPresenter<ОплатаНеустойки>
    {
        public ОплатаНеустойкиPresenter([NotNull] ОплатаНеустойкиEditView view)
            : base(view, new ОплатаНеустойкиBaseUIMapper(((IHandler<IОплатаНеустойкиMappingView>)view).Handle))
        {
        }

        /// <summary>
        /// A new dialog starts from an empty payment.
        /// </summary>
        protected override ОплатаНеустойки CreateEntityOnAddNew()
        {
            return new ОплатаНеустойки();
        }
    }
}
