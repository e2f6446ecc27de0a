/*
 * Names each class's table by passing its entity type name through Transliter.Translate, with no
 * prefix or suffix.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class TranslitTableNameConvention : IClassConvention
{
    public void Apply(IClassInstance instance)
    => instance.Table(new Transliter().Translate(instance.EntityType.Name));
}
