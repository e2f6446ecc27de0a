/*
 * Nests one event type, deriving StatisticsEventBase, that adds no members of its own.
 */
namespace Costs.Statistic.Статистика
{
    public class СкачатьШаблон
    {
        public class СкачатьШаблонЗагрузкиНМЦК : StatisticsEventBase { }
    }
}
