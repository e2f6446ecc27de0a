/*
 * Three event types, all deriving StatisticsEventBase and keyed by FunctionName: an error with its
 * stage and message, a rating in Estimate, and a free-text Message.
 */
namespace Costs.Statistic.Статистика
{
    using System;

    public class ФормаОценкиФункцииStatistic
    {
        public class EstimateFunctionFormError : StatisticsEventBase
        {
            public String FunctionName { get; set; }

            public String Stage { get; set; }

            public String Error { get; set; }
        }

        public class EstimateFunction : StatisticsEventBase
        {
            public String FunctionName { get; set; }

            public String Estimate { get; set; }
        }

        public class Opinion : StatisticsEventBase
        {
            public String FunctionName { get; set; }

            public String Message { get; set; }
        }
    }
}
