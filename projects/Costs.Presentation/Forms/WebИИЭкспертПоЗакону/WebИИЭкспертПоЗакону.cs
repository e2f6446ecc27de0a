/*
 * Groups empty statistics event types for a web view's Refresh, Home, Backward and Run actions;
 * only Return carries data, as a settable string value.
 */
using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.WebИИЭкспертПоЗакону
{
    public static class WebИИЭкспертПоЗакону
    {
        public class Refresh : StatisticsEventBase
        {
        }

        public class Home : StatisticsEventBase
        {
        }

        public class Backward : StatisticsEventBase
        {
        }

        public class Run : StatisticsEventBase
        {
        }

        public class Return : StatisticsEventBase
        {
            public string value { get; set; }
        }

    }
}
