/*
 * Stores WorkingPlace entities through the NHibernate base repository and reports no dependency
 * chains for any working place.
 */
using System.Linq;
using System.Collections.Generic;
using Mirivex.NHibernate;

using Mirivex.Domain;
using Costs.Domain;

namespace Costs.Infrastructure.Repositories
{
    public class WorkingPlaceNHRepository : NHRepository<WorkingPlace>, IWorkingPlaceRepository
    {
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, WorkingPlace entity)
        {
            return Enumerable.Empty<DependencyChain>();
        }
    }
}
