/*
 * Customer repository adding an update within a unit of work.
 */
using Mirivex.Domain;

namespace Costs.Domain
{
	public interface IЗаказчикRepository : IRepository<Заказчик>
	{
		void Update(IUnitOfWork uow, Заказчик заказчик);
	}
}
