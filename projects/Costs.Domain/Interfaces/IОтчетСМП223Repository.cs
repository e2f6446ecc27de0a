/*
 * Repository for ОтчетСМП223 that fetches one report per customer and year within a given unit of
 * work.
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
