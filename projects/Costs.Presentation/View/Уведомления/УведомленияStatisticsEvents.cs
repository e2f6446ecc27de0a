using Costs.Statistic;

namespace Costs.Presentation.View.Уведомления
{
    /// <summary>
    /// Statistics of the notifications calendar: a notification's entity was opened.
    /// </summary>
    public class EntityClick : StatisticsEventBase
    {
        public override string GetCategory() => "Уведомления";
    }

    /// <summary>
    /// Statistics of the notifications calendar: a date was picked.
    /// </summary>
    public class DateClick : StatisticsEventBase
    {
        public override string GetCategory() => "Уведомления";
    }
}
