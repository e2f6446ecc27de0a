/*
 * Extends the payment mapping with FillПоставки, which takes ПоставкаИсполнениеPair items, and
 * with RefreshНдс.
 */
using System.Collections.Generic;
using Costs.Presentation.View.ВводИсполнения.Альтернативный;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    public interface IДокументОбОплатеLightEditView : IДокументОбОплатеLightMappingView
    {
        void FillПоставки(IEnumerable<ПоставкаИсполнениеPair> поставки);
        void RefreshНдс();
    }
}
