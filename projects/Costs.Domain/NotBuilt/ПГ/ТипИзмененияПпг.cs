/*
 * Kinds of plan position change: correction (1) or cancellation (2); 0 has no name.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum ТипИзмененияПпг
    {
        [Description("Исправление")]
        Исправление = 1,

        [Description("Отмена")]
        Отмена = 2,
    }
}
