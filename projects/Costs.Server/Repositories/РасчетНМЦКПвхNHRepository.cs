/*
 * NHibernate repository for РасчетНМЦКПвх calculations that declares no dependants.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.Domain;
using Mirivex.NHibernate;
using NHibernate.Criterion;

namespace Costs.Server.Repositories
{
	public class РасчетНМЦКПвхNHRepository : NHRepository<РасчетНМЦКПвх>
	{
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, РасчетНМЦКПвх entity)
		{
			// An empty sequence means nothing is reported as depending on a calculation.
			return Enumerable.Empty<DependencyChain>();
		}
	}
}
