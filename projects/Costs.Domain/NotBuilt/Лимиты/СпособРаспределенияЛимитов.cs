/*
 * Ways to spread limits: monthly, quarterly or for the whole year.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.Лимиты
{
    public enum СпособРаспределенияЛимитов
    {
        [Description("помесячно")]
        Помесячно,

        [Description("поквартально")]
        Поквартально,

        [Description("на год")]
        НаГод,
    }
}
