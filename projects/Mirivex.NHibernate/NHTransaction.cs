/*
 * Wraps an NHibernate transaction together with the session's flush mode from before it began, and
 * puts that flush mode back after commit, rollback or dispose. Commit turns NHibernate stale-state
 * and constraint errors into the domain's unit-of-work exceptions.
 */
using Mirivex.Domain;
using NHibernate.Exceptions;
using NHibernate.Transaction;
using NHibernate;

namespace Mirivex.NHibernate
{
    public class NHTransaction : IGenericTransaction
    {
        private readonly ITransaction transaction;
        private readonly ISession session;
        private readonly FlushMode originalFlushMode;

        public NHTransaction(ITransaction transaction, ISession session, FlushMode originalFlushMode)
        {
            this.transaction = transaction;
            this.session = session;
            this.originalFlushMode = originalFlushMode;
        }

        public void Commit()
        {
            try
            {
                transaction.Commit();
                // Reached only when the commit succeeds; if Commit throws, Dispose restores the
                // flush mode later.
                session.FlushMode = originalFlushMode;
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

        public void Rollback()
        {
            transaction.Rollback();
            session.FlushMode = originalFlushMode;
        }

        public void Dispose()
        {
            // Restoring here as well covers the case where neither Commit nor Rollback completed.
            transaction.Dispose();
            session.FlushMode = originalFlushMode;
        }
    }
}
