/*
 * Repository for РасчетНмцкЛпPersistent whose GetDependencies override always returns an empty
 * sequence, so no DependencyChain is ever reported for one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Mirivex.Domain;
using Mirivex.NHibernate;
using Costs.NH.Models.НмцкЛп;

namespace Costs.Infrastructure.Repositories
{
    public class РасчетНмцкЛпNHRepository : NHRepository<РасчетНмцкЛпPersistent>
    {
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, РасчетНмцкЛпPersistent entity)
        {
            return Enumerable.Empty<DependencyChain>();
        }
    }
}
