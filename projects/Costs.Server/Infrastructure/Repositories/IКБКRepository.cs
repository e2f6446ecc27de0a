/*
 * КБК repository that adds FindItemsByCode, which returns a list of items for one code within a
 * unit of work.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК;
using Mirivex.Domain;

namespace Costs.Infrastructure.Repositories
{
	public interface IКБКRepository: IRepository<КБК>
	{
		IList<КБК> FindItemsByCode(IUnitOfWork uow, string code);
	}
}
