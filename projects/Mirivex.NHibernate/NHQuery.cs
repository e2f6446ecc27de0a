/*
 * Base for query classes that reach the NHibernate session behind an IUnitOfWork; GetSession
 * casts, so it works only with an NHUnitOfWork.
 */
using System.Linq;
using NHibernate;
using NHibernate.Cache;
using NHibernate.Linq;
using NHibernate.Transform;
using Mirivex.Domain;

namespace Mirivex.NHibernate
{
    public class NHQuery
    {
        public static ISession GetSession(IUnitOfWork uow)
        {
            return ((NHUnitOfWork) uow).Session;
        }

        protected IQueryOver<T, T> QueryOver<T>(IUnitOfWork uow) where T : class
        {
            // The transformer drops duplicate root entities that joined fetches would otherwise
            // return once per joined row.
            return GetSession(uow).QueryOver<T>().TransformUsing(new DistinctRootEntityResultTransformer());
        }

        /// <summary>
        /// make query cacheable by default
        /// </summary>
        protected static IQueryable<T> Query<T>(IUnitOfWork uow)
        {
            // CacheMode.Normal lets the query both read from and write to the query cache.
            return GetSession(uow).Query<T>().Cacheable().CacheMode(CacheMode.Normal);
        }
    }
}
