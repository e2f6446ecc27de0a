/*
 * Implements the domain's unit of work over one NHibernate session, which it holds and disposes.
 * Repositories and queries reach that session through the Session property. Write operations turn
 * NHibernate stale-state and constraint exceptions into the domain's exception types.
 * BeginTransaction hands the session's earlier flush mode to NHTransaction, so a read-only
 * transaction can switch flushing off and have it restored afterwards.
 */
using Mirivex.Domain;
using NHibernate;
using NHibernate.Exceptions;

namespace Mirivex.NHibernate
{
    public class NHUnitOfWork : IUnitOfWork
    {
        public ISession Session { get; private set; }

        public NHUnitOfWork(ISession session)
        {
            this.Session = session;
        }

        public T Reload<T>(T entity) where T : class, IEntity
        {
            // Get can return the instance the session already holds, so Refresh re-reads its state
            // from the database.
            var reloaded = Session.Get<T>(entity.Id);
            Session.Refresh(reloaded);
            return reloaded;
        }

        public void Detach(object entity)
        {
            Session.Evict(entity);
        }

        public T Load<T>(int id)
        {
            // Session.Get gives null for a missing row, where Session.Load would give a proxy.
            return Session.Get<T>(id);
        }

        public void Attach(object entity)
        {
            // LockMode.None reattaches a detached instance to the session without taking a
            // database lock.
            Session.Lock(entity, LockMode.None);
        }

        public IGenericTransaction BeginTransaction()
        {
            return BeginTransaction(TransactionMode.Default);
        }

        public IGenericTransaction BeginTransaction(TransactionMode transactionMode)
        {
            var originalFlushMode = Session.FlushMode;

            if (transactionMode == TransactionMode.ReadOnly)
                Session.FlushMode = FlushMode.Never;

            return new NHTransaction(Session.BeginTransaction(), Session, originalFlushMode);
        }

        public void Update(object entity)
        {
            try
            {
                Session.Update(entity);
            }
            catch (StaleStateException e)
            {
                throw new StaleStateUnitOfWorkException(e.Message, e);
            }
            catch (ConstraintViolationException e)
            {
                throw new ConstraintViolationUnitOfWorkException(e.Message, e);
            }
        }

        public void Flush()
        {
            Session.Flush();
        }

        public T SaveOrUpdateDetached<T>(T entity) where T : class
        {
            try
            {
                // Merge copies the detached state onto a persistent instance and returns that
                // instance, not the argument. The flush right after makes conflicts and constraint
                // failures surface inside this try.
                var reloaded = Session.Merge(entity);
                Session.Flush();
                return reloaded;
            }
            catch (StaleStateException e)
            {
                throw new StaleStateUnitOfWorkException(e.Message, e);
            }
            catch (ConstraintViolationException e)
            {
                // This path adds the name of the violated constraint to the message.
                throw new ConstraintViolationUnitOfWorkException(
                    "Message: " + e.Message + ". " +
                    "ConstraintName: " + e.ConstraintName, e);
            }
        }

        public void SaveOrUpdate<T>(T entity) where T : class
        {
            try
            {
                Session.SaveOrUpdate(entity);
            }
            catch (StaleStateException e)
            {
                throw new StaleStateUnitOfWorkException(e.Message, e);
            }
            catch (ConstraintViolationException e)
            {
                throw new ConstraintViolationUnitOfWorkException(e.Message, e);
            }
        }

        public void Dispose()
        {
            // Disposing the unit of work closes the session it was given.
            Session.Dispose();
        }
    }
}
