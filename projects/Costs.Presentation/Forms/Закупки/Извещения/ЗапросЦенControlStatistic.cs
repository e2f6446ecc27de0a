/*
 * Holder for the statistics event recorded when the price-request sync button is clicked, carrying
 * a string value.
 */
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Statistic;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public static class ЗапросЦенControlStatistic
    {
        public class SyncButtonClick : StatisticsEventBase
        {
            public string Value { get; set; }
        }
    }
}
