using System;

namespace Mirivex.Domain
{
    /// <summary>
    /// One conversation with the store: loads, tracks and saves entities, and begins
    /// transactions.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IGenericTransaction BeginTransaction();

        IGenericTransaction BeginTransaction(TransactionMode transactionMode);

        T Load<T>(int id);

        T Reload<T>(T entity) where T : class, IEntity;

        void Attach(object entity);

        void Detach(object entity);

        void Update(object entity);

        void SaveOrUpdate<T>(T entity) where T : class;

        T SaveOrUpdateDetached<T>(T entity) where T : class;

        void Flush();
    }
}
