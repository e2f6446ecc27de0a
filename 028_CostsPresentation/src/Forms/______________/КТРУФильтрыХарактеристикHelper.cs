namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System.Collections.Generic;
    using System.Linq;
    using Domain.ReadonlyСправочники;

    /// <summary>
    /// Filters KTRU entries by chosen characteristic values.
    /// </summary>
    public static class КТРУФильтрыХарактеристикHelper
    {
        /// <summary>
        /// Keeps the entries that, for every filter with a chosen value, have the characteristic
        /// (by code) with that value. Filters without a value do not restrict; an empty filter
        /// list keeps every entry.
        /// </summary>
        public static List<КТРУ> ApplyFilter(List<КТРУ> ktruList, List<ЗначениеФильтраХарактеристик> filterValues)
        {
            var chosen = (filterValues ?? new List<ЗначениеФильтраХарактеристик>())
                .Where(x => x.Характретистика != null && x.Значение != null)
                .ToList();
            return (ktruList ?? new List<КТРУ>())
                .Where(ktru => chosen.All(filter => (ktru.Характеристики ?? new List<ХарактеристикаКТРУЭлементСправочника>())
                    .Any(x => x.Код == filter.Характретистика.Код
                              && (x.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>()).Any(v => Equals(v, filter.Значение)))))
                .ToList();
        }
    }
}
