/*
 * Fetches the notifications for a given purchase as a sequence.
 */
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;

namespace Costs.Domain.Уведомления
{
    public interface IУведомленияFetcher
    {
        IEnumerable<Уведомление> GetУведомления(Закупка закупка);
    }
}
