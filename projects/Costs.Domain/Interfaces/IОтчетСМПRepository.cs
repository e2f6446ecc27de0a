/*
 * Declares lookups for ОтчетСМП reports: one report by customer and year, or report ids for a
 * customer id.
 */
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Domain.Interfaces
{
    public interface IОтчетСМПRepository : IRepository<ОтчетСМП>
    {
        ОтчетСМП Get(IUnitOfWork uow, Заказчик заказчик, int год);

        IList<int> GetОтчетыСмпByЗаказчик(IUnitOfWork uow, int заказчикId);
    }
}
