using System.Linq;
using NHibernate;
using Mirivex.Domain;

namespace Mirivex.NHibernate
{
    /// <summary>
    /// The NHibernate session behind a unit of work (an NHUnitOfWork), for repositories that query it
    /// directly: uow.GetSession(), uow.Query&lt;T&gt;().
    /// </summary>
    public static class UnitOfWorkExtensions
    {
        public static ISession GetSession(this IUnitOfWork uow)
        {
            return NHQuery.GetSession(uow);
        }

        public static IQueryable<T> Query<T>(this IUnitOfWork uow)
        {
            return NHQuery.GetSession(uow).Query<T>();
        }
    }
}
