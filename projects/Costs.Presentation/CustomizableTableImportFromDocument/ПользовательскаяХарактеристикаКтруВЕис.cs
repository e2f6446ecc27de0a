/*
 * Wraps a user-defined characteristic in the seven-cell ОКПД2 layout it inherits from
 * ХарактеристикаОкпд2ВЕис, adding nothing of its own.
 */
using Costs.Domain.Характеристики;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class ПользовательскаяХарактеристикаКтруВЕис : ХарактеристикаОкпд2ВЕис
    {
        public ПользовательскаяХарактеристикаКтруВЕис(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
            : base(характеристикаОбъектаЗакупки)
        {
        }
    }
}
