/*
 * Holder for the statistics event recorded on button clicks in the price-request export
 * controller, with a string value.
 */
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис;
using Costs.Statistic;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
    public static class ОтправкаЗапросаЦенControllerStatistic
    {
        public class ButtonClick : StatisticsEventBase
        {
            public string Value { get; set; }
        }
    }
}
