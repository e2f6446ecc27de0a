/*
 * Generic service contracts: dictionary entities allow get, delete and dependency listing, while
 * full entities also add and update.
 */
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Domain
{
    public interface IEntityDictionaryService<T>
        where T : class, IEntity
    {
        void Delete(int id);

        T Get(int id);

        IList<T> GetAll();

        IList<DependencyChain> GetDependencies(T entity);
    }

    public interface IEntityService<T> : IEntityDictionaryService<T>
        where T : class, IEntity
    {
        /// <summary>
        /// ignoreWarnings lets the caller proceed past warnings; the outcome comes back as an
        /// EntityActionResult.
        /// </summary>
        EntityActionResult Add(T entity, bool ignoreWarnings);

        EntityActionResult Update(T entity, bool ignoreWarnings);
    }
}
