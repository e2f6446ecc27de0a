/*
 * Creates units of work over a single NHibernate session factory, which is built lazily on first
 * demand. GetSessionFactory uses a lock plus the _good flag. The costly build therefore happens at
 * most once, and only after a plain MySQL connection has been opened, to confirm the server is
 * reachable. Create and GetNativeSessionFactory both go through it, so either can raise
 * DBConnectionFailureException on the first call.
 */
using System.Threading;
using MySqlConnector;
using NHibernate;
using NHibernate.Cfg;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.NH
{
    public class NHUnitOfWorkFactory : IUnitOfWorkFactory
    {
        /// <summary>ISessionFactory должна обладать тем свойством, что она является потокобезопасноой.</summary>
        private ISessionFactory _sessionFactory;

        private readonly Configuration _configuration;
        private readonly ILog _log;
        private readonly object _locker = new object();
        /// <summary>
        /// Zero until the factory has been built and stored, then non-zero. It serves as the
        /// fast-path check that skips the lock.
        /// </summary>
        private int _good;

        public NHUnitOfWorkFactory(Configuration configuration, ILog log)
        {
            _configuration = configuration;
            _log = log;
        }

        public IUnitOfWork Create()
        {
            var sessionFactory = GetSessionFactory();

            var session = sessionFactory.OpenSession();

            // With FlushMode.Commit, pending changes are written only when the transaction
            // commits, not before each query.
            session.FlushMode = FlushMode.Commit;
            return new NHUnitOfWork(session);
        }

        public ISessionFactory GetNativeSessionFactory()
        {
            return GetSessionFactory();
        }

        private ISessionFactory GetSessionFactory()
        {
            if (_good != 0)
            {
                return _sessionFactory;
            }
            lock (_locker)
            {
                // Checked again inside the lock because another thread may have finished the build
                // while this one waited.
                if (_good != 0)
                {
                    return _sessionFactory;
                }

                var res = _sessionFactory;

                var connStr = _configuration.Properties["connection.connection_string"];
                try
                {
                    // A throwaway connection is opened and closed first, so an unreachable server
                    // gives a clear MySqlException-based message. Exceptions other than
                    // MySqlException pass through unwrapped.
                    using (var conn = new MySqlConnection(connStr))
                    {
                        conn.Open();
                    }
                }
                catch (MySqlException ex)
                {
                    // The flag stays zero after a failure, so the next call tries the connection
                    // and the build again.
                    throw new DBConnectionFailureException("Не удалось подключиться к базе данных. " + ex.Message, ex);
                }

                try
                {
                    res = _configuration.BuildSessionFactory();
                }
                catch(System.Exception ex)
                {
                    _log.Error("Не удалось выполнить BuildSessionFactory");
                    throw new DBConnectionFailureException("Не удалось подключиться к базе данных (BuildSessionFactory). " + ex.Message, ex);
                }
                _sessionFactory = res;

                // The flag is raised only after _sessionFactory is assigned. A caller that sees it
                // non-zero therefore gets the built factory.
                Interlocked.Increment(ref _good);

            }

            return _sessionFactory;
        }
    }
}
