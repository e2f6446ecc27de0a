/*
 * Decides whether a purchase counts under one special single-supplier rule, either by an explicit
 * life-support flag or by matching its plan-schedule position to a special-purchase record.
 */
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Extensions
{
    public static class ЗакупкаExtentions
    {
        /// <summary>
        /// Определяет отнесена ли заупка к ЕЗК п.2 ч.10 ст.24 (Для нормального жизнеобеспечения)
        /// </summary>
        public static bool IsEZKппгп2ч10ст24(this Закупка закупка, IDictionary<string, ОсобаяЗакупкаПланаГрафикаЗакупок> особыеЗакупки = null)
        {
            // Any purchase whose method is not the 2020 single-supplier kind is rejected before
            // either test runs.
            if (!закупка.СпособЗакупки.IsEZK2020())
            {
                return false;
            }

            var isЛекарства = false;
            // The dictionary lookup is skipped when the dictionary is null or empty, or when the
            // position number is missing.
            if (особыеЗакупки != null && (особыеЗакупки.Keys?.Any() ?? false) && закупка.ИнформацияОбИнтеграцииСООС?.НомерПозицииВПланГрафике is { } номерПозицииВПг)
            {
                isЛекарства = особыеЗакупки.TryGetValue(номерПозицииВПг, out var особаязакупка) &&
                    особаязакупка?.Тип == ТипОсобойЗакупки.ЛекарстваПоМедицинскимПоказаниям2022;
            }

            // A missing planning block counts as false.
            return (закупка.ExplicitSpecifiedПланированиеЗакупки?.ДляНормальногоЖизнеобеспечения ?? false) || isЛекарства;
        }
    }
}
