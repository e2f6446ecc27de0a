/*
 * Lists ЛимитРасходов records in a unit of work, either by customer and optional year or by the
 * year/customer analytics filter.
 */
using Costs.Domain.Лимиты;
using Mirivex.Domain;
using System.Collections.Generic;
using Costs.Domain.Interfaces;

namespace Costs.Domain
{
    public interface IЛимитРасходовRepository : IRepository<ЛимитРасходов>
    {
        IList<ЛимитРасходов> GetAll(IUnitOfWork uow, Заказчик заказчик, int? год);

        IList<ЛимитРасходов> GetAll(IUnitOfWork uow, АналитикаГодЗаказчикFilter filter);
    }
}
