/*
 * Counts the stored rows of every class mapped in the session factory. It runs one HQL count query
 * per class, named by its unqualified class name. The results go into a dictionary keyed by the
 * mapped type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Metadata;

namespace Costs.NH
{
    /// <summary>
    /// Статистика по БД
    /// </summary>
    public static class DbStatistics
    {
        /// <summary>
        /// Узнать кол-во объектов из каждой устройчивой сущности в БД
        /// </summary>
        public static IDictionary<Type, int> GetStatistics(ISession session)
        {
            var stats = new Dictionary<Type, int>();
            foreach (var type in session.SessionFactory.GetAllClassMetadata().Select(x => x.Value.MappedClass))
            {
                var query = string.Format("select count(*) from {0}", type.Name);
                var res = session.CreateQuery(query).UniqueResult();
                // Convert.ToInt32 is used because the HQL count comes back boxed as a 64-bit
                // integer, not as an int.
                stats.Add(type,Convert.ToInt32(res));
            }
            return stats;
        }
    }
}
