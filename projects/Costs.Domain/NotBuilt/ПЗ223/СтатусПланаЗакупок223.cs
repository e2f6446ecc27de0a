/*
 * Statuses of a 223 procurement plan: not set, draft, draft of changes, or approved.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
    public enum СтатусПланаЗакупок223
    {
        [Description("Не указано")]
        НеУказано,

        [Description("Проект")]
        Проект,

        [Description("Проект изменений")]
        ПроектИзменений,

        [Description("Утвержден")]
        Утвержден,
    }
}
