/*
 * Turns on a read-write second-level cache setting for every mapped class, matching what
 * CollectionCachingConvention does for collections.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class TableCachingConvention : IClassConvention
    {
        #region IConvention<IClassInspector,IClassInstance> Members

        public void Apply(IClassInstance instance)
        {
            instance.Cache.ReadWrite();
        }

        #endregion
    }
}
