namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System.Collections.Generic;
    using System.Linq;
    using Domain.ReadonlyСправочники;

    /// <summary>
    /// Narrows a list of KTRU positions to those that have, for every filter with a chosen value, the same
    /// characteristic (by code, else by name) with that value among its values. Filters without a value are ignored.
    /// </summary>
    public static class КТРУФильтрыХарактеристикHelper
    {
        public static List<КТРУ> ApplyFilter(List<КТРУ> ktru, List<ЗначениеФильтраХарактеристик> filterValues)
        {
            var active = (filterValues ?? new List<ЗначениеФильтраХарактеристик>())
                .Where(x => x.Характретистика != null && x.Значение != null)
                .ToList();
            if (ktru == null || !active.Any())
            {
                return ktru;
            }

            return ktru
                .Where(k => active.All(f => (k.Характеристики ?? new List<ХарактеристикаКТРУЭлементСправочника>())
                    .Any(х => IsSame(х, f.Характретистика) && х.Значения != null && х.Значения.Contains(f.Значение))))
                .ToList();
        }

        internal static bool IsSame(ХарактеристикаКТРУЭлементСправочника a, ХарактеристикаКТРУЭлементСправочника b)
        {
            if (!string.IsNullOrEmpty(a.Код) && !string.IsNullOrEmpty(b.Код))
            {
                return a.Код == b.Код;
            }

            return a.Наименование == b.Наименование;
        }
    }
}
