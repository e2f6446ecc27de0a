using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.WebСкп
{
    /// <summary>
    /// Statistics event types for this module. Each nested class is one kind of event. Transfer and
    /// Return carry a string value.
    /// </summary>
    public static class WebSkp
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
