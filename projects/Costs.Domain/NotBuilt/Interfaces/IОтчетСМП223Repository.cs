/*
 * Same lookups as for ОтчетСМП, for ОтчетСМП223: one report by customer and year, or report ids
 * for a customer id.
 */
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Domain.Interfaces
{
    public interface IОтчетСМП223Repository : IRepository<ОтчетСМП223>
    {
        ОтчетСМП223 Get(IUnitOfWork uow, Заказчик заказчик, int год);

        IList<int> GetОтчетыСмпByЗаказчик(IUnitOfWork uow, int заказчикId);
    }
}
