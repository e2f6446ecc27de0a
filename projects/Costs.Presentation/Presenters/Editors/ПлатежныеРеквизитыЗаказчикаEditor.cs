using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Редактор платежных реквизитов заказчика: правит реквизиты в окне и сохраняет их через сервис.
    /// </summary>
    public class ПлатежныеРеквизитыЗаказчикаEditor : ModalPersistingEntityEditor<ПлатежныеРеквизитыЗаказчика>
    {
        public ПлатежныеРеквизитыЗаказчикаEditor(IEditorViewOk view, IUIMapper uiMapper, IEntityService<ПлатежныеРеквизитыЗаказчика> entityService)
            : base(view, uiMapper, entityService)
        {
        }
    }
}
