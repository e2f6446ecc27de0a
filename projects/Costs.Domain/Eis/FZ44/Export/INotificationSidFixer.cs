/*
 * Declares one operation that fixes the sid of a ПланированиеЗакупки notice using a registry
 * number.
 */
using Costs.Domain.Закупки;

namespace Costs.Eis.FZ44.Export
{
    public interface INotificationSidFixer
    {
        void FixNotificationSid(ПланированиеЗакупки извещение, string реестровыйНомер);
    }
}
