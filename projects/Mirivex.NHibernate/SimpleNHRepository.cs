/*
 * Concrete NHRepository for entities that need no hooks; it reports no dependencies by returning
 * an empty array.
 */
using System.Collections.Generic;
using Mirivex.Domain;

namespace Mirivex.NHibernate
{
    public class SimpleNHRepository<T> : NHRepository<T> where T : class, IEntity
    {
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, T entity)
        {
            return new DependencyChain[0];
        }
    }
}
