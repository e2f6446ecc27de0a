/*
 * List presenter for overpayment rows that only forwards the view, the optional editor factory
 * (null by default) and the update flag (true by default) to its base class.
 */
using System;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors
{
    internal class ПереплатаListPresenter : SimpleFillValueObjectListPresenter<ПереплатаGridRow>
    {
        public ПереплатаListPresenter(IValueObjectListView<ПереплатаGridRow> valueObjectListView, Func<IModalExtendedEditor<ПереплатаGridRow>> editorProvider = null, bool allowUpdate = true)
            : base(valueObjectListView, editorProvider, allowUpdate)
        {

        }
    }
}
