using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.WebПоискДок
{
    /// <summary>
    /// Statistics event types for document search. Transfer and Return carry a string value.
    /// </summary>
    public static class WebПоискДок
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
