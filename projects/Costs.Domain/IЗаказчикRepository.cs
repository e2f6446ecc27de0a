/*
 * Adds an explicit Update of a Заказчик within a given unit of work.
 */
using Mirivex.Domain;

namespace Costs.Domain
{
    public interface IЗаказчикRepository : IRepository<Заказчик>
    {
        void Update(IUnitOfWork uow, Заказчик заказчик);
    }
}
