/*
 * Maps each property to a column named by passing the property name through Transliter.Translate,
 * with nothing appended.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class TranslitPropertyConvention : IPropertyConvention
{
    public void Apply(IPropertyInstance instance)
      => instance.Column(new Transliter().Translate(instance.Property.Name));
}
