/*
 * Merges two ПланГрафикЗакупок instances, пгБаза and пгЕис, into one returned plan.
 */
using Costs.Domain.ПГ20;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.Import
{
    public interface IПланГрафикЗакупокMerger
    {
        ПланГрафикЗакупок Merge(ПланГрафикЗакупок пгБаза, ПланГрафикЗакупок пгЕис);
    }
}
