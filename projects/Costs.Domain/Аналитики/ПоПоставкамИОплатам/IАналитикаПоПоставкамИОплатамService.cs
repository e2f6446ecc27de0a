/*
 * Declares asynchronously building delivery and payment analytics rows for one заказчикId and
 * year, returned as a read-only collection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using JetBrains.Annotations;

#nullable enable

namespace Costs.Domain.Аналитики.ПоПоставкамИОплатам
{
    public interface IАналитикаПоПоставкамИОплатамService
    {
        Task<IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>> GetRowsAsync(
            int заказчикId, int year);
    }
}
