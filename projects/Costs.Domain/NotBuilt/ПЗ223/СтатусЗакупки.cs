/*
 * Statuses of a 223 purchase: not set, new, placed, changed or annulled. НеУказано is the default.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
    public enum СтатусЗакупки
    {
        [Description("Не указано")]
        НеУказано,

        [Description("Новая")]
        Новая,

        [Description("Размещена")]
        Размещена,

        [Description("Изменена")]
        Изменена,

        [Description("Аннулирована")]
        Аннулирована,
    }
}
