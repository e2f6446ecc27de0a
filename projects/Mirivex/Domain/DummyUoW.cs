using System;

namespace Mirivex.Domain
{
    /// <summary>
    /// Dummy implementation of <see cref="IUnitOfWork"/>. This implementation should be
    /// used mainly for test purposes.
    /// </summary>
    public class DummyUoW : IUnitOfWork
    {
        #region Public properties

        /// <summary>
        /// Unique identifier for this instance of <see cref="IUnitOfWork"/>.
        /// </summary>
        public System.Guid InternalUnitOfWorkId
        {
            get
            {
                // Always Guid.Empty, so every DummyUoW reports the same identifier and ids cannot
                // tell instances apart.
                return System.Guid.Empty ;
            }
        }
        #endregion

        #region Public methods

        #region IUnitOfWork Member

        /// <summary>
        /// Dispose the unit of work.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Recreate the unit of work.
        /// </summary>
        public void RecreateInternalUnitOfWork()
        {
        }

        public IGenericTransaction BeginTransaction()
        {
            // A new transaction per call regardless of any transaction already begun; nothing is
            // nested or reused.
            return new DummyTransaction() ;
        }

        public IGenericTransaction BeginTransaction(TransactionMode transactionMode)
        {
            // The transaction mode is ignored.
            return new DummyTransaction();
        }

    #endregion

        public void Lock(object entity)
        {

        }

        /// <summary>
        /// Returns the same reference unchanged; nothing is stored or copied.
        /// </summary>
        public T SaveOrUpdateDetached<T>(T entity)
            where T : class
        {
            return entity;
        }

        public void Update(object entity)
        {

        }

        /// <summary>
        /// Virtual so a test subclass can observe or record saves.
        /// </summary>
        public virtual void SaveOrUpdate<T>(T entity) where T : class
        {
        }

        public T Reload<T>(T entity)
            where T : class, IEntity
        {
            return entity;
        }

        /// <summary>
        /// Increment the usages of this instance of unit of work.
        /// </summary>
        public void IncrementUsages()
        {
        }

        public void Detach(object entity)
        {
        }

        public void Attach(object entity)
        {
        }

        public T Load<T>(int id)
        {
            // Always default(T): null for reference types, zero for value types, whatever the id.
            return default(T);
        }

        public void Flush()
        {

        }
    }
    #endregion
}
