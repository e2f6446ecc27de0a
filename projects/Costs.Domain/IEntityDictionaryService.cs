/*
 * Declares generic reading and deleting of entities by integer id, listing all of them, and
 * getting dependency chains for an entity as a never-null list.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain
{
    public interface IEntityDictionaryService<T> where T : class, IEntity
    {
        void Delete(int id);

        T Get(int id);

        IList<T> GetAll();

        [Pure]
        [NotNull]
        IList<DependencyChain> GetDependencies(T entity);
    }
}
