/*
 * Sets the table of each one-to-many collection to the translated child type name, an underscore,
 * then the translated owning entity name.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class TranslitTableNameHasManyConvention : IHasManyConvention
{
    public void Apply(IOneToManyCollectionInstance instance)
      => instance.Table(new Transliter().Translate(instance.ChildType.Name) + "_" +
                        new Transliter().Translate(instance.EntityType.Name));
}
