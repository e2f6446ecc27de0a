/*
 * Maps enum properties, and nullable enum properties, with the property's own type as a custom
 * NHibernate type.
 */
using System;
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;
using NHibernate.Type;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class EnumConvention : IUserTypeConvention
    {
        public void Accept(FluentNHibernate.Conventions.AcceptanceCriteria.IAcceptanceCriteria<FluentNHibernate.Conventions.Inspections.IPropertyInspector> criteria)
        {
            // A property of enum type E or of type E? is accepted; int? is rejected because its
            // generic argument is not an enum.
            criteria.Expect(x => 
                x.Property.PropertyType.IsEnum || 
                (x.Property.PropertyType.IsGenericType && 
                 x.Property.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)) &&
                 x.Property.PropertyType.GetGenericArguments()[0].IsEnum)
            );
        }

        public void Apply(IPropertyInstance instance)
        {
            instance.CustomType(instance.Property.PropertyType);
        }
    }
}
