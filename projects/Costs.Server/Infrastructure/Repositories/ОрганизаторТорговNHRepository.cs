/*
 * Repository for ОрганизаторТоргов whose GetDependencies lists every Закупка whose
 * ExplicitSpecifiedПланированиеЗакупки names the organizer.
 */
using Costs.Domain;
using Mirivex.NHibernate;
using Mirivex.Domain;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;

namespace Costs.Infrastructure.Repositories
{
	public class ОрганизаторТорговNHRepository : Mirivex.NHibernate.NHRepository<Costs.Domain.ОрганизаторТоргов>
	{
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, ОрганизаторТоргов entity)
		{
			// ToList runs the query at once, while the Select builds the chains lazily as the
			// caller enumerates.
			return NHQuery.Query<Закупка>( uow )
				.Where( x => x.ExplicitSpecifiedПланированиеЗакупки.ОрганизаторТоргов == entity)
				.ToList()
				.Select( x => new DependencyChain( "Закупки" )
					.Add( x, OriginalTypeProvider )
				);

		}


	}
}
