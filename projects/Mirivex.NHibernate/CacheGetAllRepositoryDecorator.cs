/*
 * Wraps another IRepository and keeps the result of the unfiltered GetAll in memory. Filtered
 * queries, counts and paging are then answered from that one list instead of the database. The
 * cached list belongs to the unit of work that loaded it, and asking with a different unit of work
 * reloads it. Add and Delete drop the list before they forward the call. Single lookups and
 * dependency queries go straight to the inner repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Mirivex.Domain;
using NHibernate;
using NHibernate.Cache;

namespace Mirivex.NHibernate
{
    /// <summary>
    /// only for repositories with small number of elements
    /// caches querroes for entities, where mostly only read not wrritten or deleted.
    /// </summary>
    public class CacheGetAllRepositoryDecorator<T> : IRepository<T> where T : IEntity
    {
        private readonly IRepository<T> _inner;
        /// <summary>
        /// The unit of work whose GetAll filled _entities, compared by reference to decide whether
        /// the list can still be used.
        /// </summary>
        private IUnitOfWork cachedUoW;
        /// <summary>
        /// Null means nothing is cached, so the next GetAll reloads from the inner repository.
        /// </summary>
        private IList<T> _entities;
        public CacheGetAllRepositoryDecorator(IRepository<T> inner)
        {
            _inner = inner;
        }

        public T Get(IUnitOfWork uow, int id)
        {
            return _inner.Get(uow, id);
        }

        private void ClearCache()
        {
            _entities = null;
        }

        public void Add(IUnitOfWork uow, T entity)
        {
            // Cleared first, so the next GetAll reloads even when the inner Add throws.
            ClearCache();
            _inner.Add(uow, entity);
        }

        public void Delete(IUnitOfWork uow, T entity)
        {
            ClearCache();
            _inner.Delete(uow, entity);
        }

        public IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, T entity)
        {
            return _inner.GetDependencies(uow, entity);
        }

        public IList<T> GetAll(IUnitOfWork uow)
        {
            if (_entities == null || cachedUoW != uow)
            {
                _entities = _inner.GetAll(uow);
                cachedUoW = uow;
            }

            return _entities;
        }

        public int GetCount(IUnitOfWork uow)
        {
            // Counts the cached list, so it may load every row just to count them.
            return GetAll(uow).Count;
        }

        public IList<T> GetAll(IUnitOfWork uow, Expression<Func<T, bool>> where)
        {
            // The expression is compiled and run over the in-memory list; it is not translated to
            // SQL.
            return GetAll(uow).Where(where.Compile()).ToList();
        }

        public IList<T> GetAll(IUnitOfWork uow, Expression<Func<T, bool>> where, int? limit, int? offset)
        {
            // Offset is applied before limit: with offset 10 and limit 5 over 40 matches, this
            // returns matches 11 to 15.
            IEnumerable<T> result = GetAll(uow, where);
            if (offset.HasValue)
                result = result.Skip(offset.Value);
            if (limit.HasValue)
                result = result.Take(limit.Value);
            return result.ToList();
        }

        public T Get(IUnitOfWork uow, Expression<Func<T, bool>> where)
        {
            return _inner.Get(uow, where);
        }

        public T SaveOrUpdateDetached(IUnitOfWork uow, T entity)
        {
            throw new NotImplementedException();
        }
    }
}
