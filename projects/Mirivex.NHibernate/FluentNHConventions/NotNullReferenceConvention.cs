/*
 * Marks every many-to-one reference this convention is applied to as not nullable, so its foreign
 * key column is generated as NOT NULL.
 */
using System;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class NotNullReferenceConvention : IReferenceConvention
    {
        #region Члены IConvention<IManyToOneInspector,IManyToOneInstance>

        public void Apply(IManyToOneInstance instance)
        {
            instance.Not.Nullable();
        }

        #endregion
    }
}
