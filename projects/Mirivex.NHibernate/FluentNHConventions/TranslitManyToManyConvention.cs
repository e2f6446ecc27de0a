/*
 * Sets both foreign-key columns of a many-to-many join table, one for the owning entity and one
 * for the child type.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class TranslitManyToManyConvention : IHasManyToManyConvention
{
    public void Apply(IManyToManyCollectionInstance instance)
    {
        instance.Key.Column(new Transliter().Translate(instance.EntityType.Name) + "Id");
        // For owner Post and child Tag, this gives Translate("Post") + "Id" and Translate("Tag") +
        // "Id".
        instance.Relationship.Column(new Transliter().Translate(instance.ChildType.Name) + "Id");
    }
}
