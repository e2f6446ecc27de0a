/*
 * Groups statistics event types for a web view: Refresh, Home, Backward and Run carry no data, and
 * Transfer alone carries a settable string value.
 */
using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.WebНмцкГсм
{
    public static class WebNmckGsm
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
    }
}
