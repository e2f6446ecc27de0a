/*
 * Marks every property mapping this convention is applied to as not nullable, so schema generation
 * emits NOT NULL columns for them.
 */
using System;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class NotNullPropertyConvention : IPropertyConvention
    {
        #region IConvention<IPropertyInspector,IPropertyInstance> Members

        public void Apply(IPropertyInstance instance)
        {
            instance.Not.Nullable();
        }

        #endregion
    }
}
