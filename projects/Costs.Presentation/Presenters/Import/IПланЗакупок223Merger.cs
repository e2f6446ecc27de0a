/*
 * Same merge contract as the ПланГрафикЗакупок merger, over ПланЗакупок223.
 */
using Costs.Domain.ПЗ223;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.Import
{
    public interface IПланЗакупок223Merger
    {
        ПланЗакупок223 Merge(ПланЗакупок223 пгБаза, ПланЗакупок223 пгЕис);
    }
}
