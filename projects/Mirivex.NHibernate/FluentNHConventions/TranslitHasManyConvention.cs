/*
 * Sets each one-to-many collection's key column to the owning entity name, passed through
 * Transliter.Translate, with "Id" appended.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class TranslitHasManyConvention : IHasManyConvention
{
    public void Apply(IOneToManyCollectionInstance instance)
    => instance.Key.Column(new Transliter().Translate(instance.EntityType.Name) + "Id");

}
