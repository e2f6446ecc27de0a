/*
 * Statistics events for the purchase import form; the presenter raises CancelClick with the server
 * job id when a running search is cancelled.
 */
using Costs.Statistic;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    public class PurchaseImport
    {
        public class CancelClick : StatisticsEventBase
        {
            public string job;
        }

        public class DiffShown : StatisticsEventBase
        {
            public string job;
        }
    }
}
