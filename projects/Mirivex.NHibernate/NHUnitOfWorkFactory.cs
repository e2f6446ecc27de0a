/*
 * Builds units of work by opening a fresh NHibernate session for each one and wrapping it, while
 * keeping the shared session factory reachable for native use.
 */
using NHibernate;
using Mirivex.Domain;

namespace Mirivex.NHibernate;

public class NHUnitOfWorkFactory : IUnitOfWorkFactory
{
    private readonly ISessionFactory nhSessionFactory;

    public NHUnitOfWorkFactory(ISessionFactory nhSessionFactory) =>
        this.nhSessionFactory = nhSessionFactory;

    public IUnitOfWork Create()
    {
        var session = this.nhSessionFactory.OpenSession();
        // Changes are flushed only when a transaction commits or Flush is called, not before
        // queries.
        session.FlushMode = FlushMode.Commit;
        return new NHUnitOfWork(session);
    }

    public ISessionFactory GetNativeSessionFactory() => this.nhSessionFactory;
}
