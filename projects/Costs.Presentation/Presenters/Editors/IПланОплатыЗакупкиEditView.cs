/*
 * Editor and mapping view for ПланОплатыЗакупки. It takes a nullable ОсталосьЗапланировать amount
 * and has visibility switches for КБК and Этап.
 */
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IПланОплатыЗакупкиEditView : IEditorView, IПланОплатыЗакупкиMappingView
    {
        void SetОсталосьЗапланироватьНаСумму(decimal? сумма);
        void SetКБКVisible(bool visible);
        void SetЭтапVisible(bool visible);
    }
}
