/*
 * Generic NHibernate repository that subclasses customise through hooks. PreSave runs before Add,
 * AddNew and SaveOrUpdateDetached write the entity. PostSelect runs on each entity a read returns,
 * and PostSelectAll runs once on the list from the filtered GetAll. GetAll and GetCount go through
 * the cacheable Query from NHQuery, while Get by expression queries the session directly, and
 * Delete bypasses the hooks.
 */
using System;
using Mirivex.Domain;
using NHibernate;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FluentNHibernate.Mapping;

namespace Mirivex.NHibernate
{
    public abstract class NHRepository<T> : NHQuery, IRepository<T>
        where T : class, IEntity
    {
        public virtual IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, T entity)
        {
            return Enumerable.Empty<DependencyChain>();
        }

        protected virtual OriginalTypeProvider OriginalTypeProvider
        {
            // A new provider is built on each read of this property.
            get { return new OriginalTypeProvider(OriginalTypeProviderGallery.NoNHibernateProxy); }
        }


        public virtual void Add(IUnitOfWork uow, T entity)
        {
            PreSave(entity);
            // Save inserts the entity as new, while AddNew's SaveOrUpdate also accepts an entity
            // that already has an identifier.
            GetSession(uow).Save(entity);
        }

        public virtual void AddNew(IUnitOfWork uow, T entity)
        {
            PreSave(entity);
            GetSession(uow).SaveOrUpdate(entity);
        }

        public virtual T Get(IUnitOfWork uow, int id)
        {
            var entity = GetSession(uow).Get<T>(id);
            // Session.Get gives null when no row has the id, and that null is passed to
            // PostSelect.
            return PostSelect(entity);
        }

        public T Get(IUnitOfWork uow, Expression<Func<T, bool>> where)
        {
            // Uses the session's plain Query, so unlike GetAll this lookup is not marked
            // cacheable; when nothing matches, null goes to PostSelect.
            var entity = GetSession(uow).Query<T>().Where(where).FirstOrDefault();
            return PostSelect(entity);
        }

        public virtual IList<T> GetAll(IUnitOfWork uow, Expression<Func<T, bool>> where, int? limit = null, int? offset = null)
        {
            var iQueryable = Query<T>(uow).Where(where);
            // Offset is applied before limit: offset 20 and limit 10 select matches 21 to 30 in
            // the translated query.
            if (offset.HasValue)
                iQueryable = iQueryable.Skip(offset.Value);
            if (limit.HasValue)
                iQueryable = iQueryable.Take(limit.Value);

            // Rows are materialised first, each passes through PostSelect, and the resulting array
            // goes to PostSelectAll.
            return PostSelectAll(iQueryable.ToList().Select(x => PostSelect(x)).ToArray());
        }

        public virtual int GetCount(IUnitOfWork uow)
        {
            return Query<T>(uow).Count();
        }
        
        public virtual IList<T> GetAll(IUnitOfWork uow)
        {
            // The predicate is always true, so the unfiltered case reuses the same query and hook
            // path.
            return GetAll(uow, x => true);
        }

        public virtual void Delete(IUnitOfWork uow, T entity)
        {
            GetSession(uow).Delete(entity);
        }

        public virtual T SaveOrUpdateDetached(IUnitOfWork uow, T entity)
        {
            PreSave(entity);
            // Writing is delegated to the unit of work, which merges and flushes at once.
            return uow.SaveOrUpdateDetached(entity);
        }

        protected virtual T PostSelect(T entity)
        {
            return entity;
        }

        protected virtual IList<T> PostSelectAll(IList<T> entities)
        {
            return entities;
        }

        protected virtual void PreSave(T entity)
        {
        }

        
    }
}
