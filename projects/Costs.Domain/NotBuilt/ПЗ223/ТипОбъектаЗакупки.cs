/*
 * Kinds of purchase object under 223: not set, goods, work or service.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПЗ223
{
    public enum ТипОбъектаЗакупки
    {
        [Description("Не указано")]
        НеУказано,

        [Description("Товар")]
        Товар,

        [Description("Работа")]
        Работа,

        [Description("Услуга")]
        Услуга,
    }
}
