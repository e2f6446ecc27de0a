/*
 * Wraps an editable grid presenter of yearly purchase volumes as a data source, overriding only
 * the message shown when validation fails.
 */
using Costs.Domain;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ОбъемЗакупокПоГодамDataSource : EditedGridDataSource<ОбъемЗакупокНаГод>
    {
        public ОбъемЗакупокПоГодамDataSource(EditableObjectListPresenter<ОбъемЗакупокНаГод> editedListPresenter)
            : base(editedListPresenter) { }

        protected override string NotValidMessage()
        {
            return "Объемы закупок по годам не валидны";
        }
    }
}
