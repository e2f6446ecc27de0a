/*
 * Groups statistics event types for a web view: Refresh, Home, Backward and Run carry no data,
 * while Transfer and Return each carry a settable string value.
 */
using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.WebНмцк
{
    public static class WebNmck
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

        public class Transfer : StatisticsEventBase
        {
            public string value { get; set; }
        }
        
        public class Return : StatisticsEventBase
        {
            public string value { get; set; }
        }

    }
}
