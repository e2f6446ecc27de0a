/*
 * NHibernate repository for РасчетНМЦКАнализРынка calculations that declares no dependants.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.Domain;
using Mirivex.NHibernate;
using NHibernate.Criterion;

namespace Costs.Server.Repositories
{
	public class РасчетНМЦКАнализРынкаNHRepository : NHRepository<РасчетНМЦКАнализРынка>
	{
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, РасчетНМЦКАнализРынка entity)
		{
			// An empty sequence means no other records are reported as depending on a calculation.
			return Enumerable.Empty<DependencyChain>();
		}
	}
}
