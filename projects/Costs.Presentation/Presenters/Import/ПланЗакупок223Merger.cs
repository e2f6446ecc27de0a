/*
 * Merge for ПланЗакупок223 ignores the base plan and returns the ЕИС plan as given.
 */
namespace Costs.Presentation.Presenters.Import
{
    using Domain.ПЗ223;

    public class ПланЗакупок223Merger : IПланЗакупок223Merger
    {
        public ПланЗакупок223 Merge(ПланЗакупок223 пгБаза, ПланЗакупок223 пгЕис)
        {
            return пгЕис;
        }
    }
}
