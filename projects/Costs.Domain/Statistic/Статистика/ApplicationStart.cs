namespace Costs.Statistic.Статистика
{
    using System;

    /// <summary>
    /// Событие запуска приложения (категория <see cref="КатегорияСтатистики.ЗапускПриложения"/>).
    /// </summary>
    public class ApplicationStart : StatisticsEventBase
    {
        public String NetFrameworkVersion { get; set; }

        public override string GetCategory() => КатегорияСтатистики.ЗапускПриложения;
    }
}
