/*
 * Editor and mapping view for ЛимитРасходов, plus a switch that enables the Заказчик field.
 */
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IЛимитРасходовEditView : IEditorView, IЛимитРасходовMappingView
    {
        void SetЗаказчикEnable(bool enabled);
    }
}
