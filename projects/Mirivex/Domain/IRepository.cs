using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Mirivex.Domain
{
    /// <summary>
    /// Stored entities of one type, read and written through a unit of work.
    /// </summary>
    public interface IRepository<T> where T : IEntity
    {
        T Get(IUnitOfWork uow, int id);

        T Get(IUnitOfWork uow, Expression<Func<T, bool>> where);

        IList<T> GetAll(IUnitOfWork uow);

        IList<T> GetAll(IUnitOfWork uow, Expression<Func<T, bool>> where, int? limit = null, int? offset = null);

        int GetCount(IUnitOfWork uow);

        void Add(IUnitOfWork uow, T entity);

        void Delete(IUnitOfWork uow, T entity);

        T SaveOrUpdateDetached(IUnitOfWork uow, T entity);

        /// <summary>
        /// Stored objects that refer to the entity, which keep it from being deleted.
        /// </summary>
        IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, T entity);
    }
}
