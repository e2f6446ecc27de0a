/*
 * Shares the ПланОплатыПГ mapping view with the ПГ20 view but instead raises СуммаLeave and
 * accepts a nullable ОсталосьЗапланировать amount.
 */
using System;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IПланОплатыПГEditView : IEditorView, IПланОплатыПГMappingView
    {
        event EventHandler СуммаLeave;
        void SetОсталосьЗапланироватьНаСумму(decimal? сумма);
    }
}
