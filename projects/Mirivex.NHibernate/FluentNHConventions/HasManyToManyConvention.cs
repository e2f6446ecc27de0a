/*
 * Names many-to-many join tables from the child type name and the owning entity name, each passed
 * through Transliter.Translate.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class HasManyToManyConvention : IHasManyToManyConvention
{

    /// <summary>
    /// The child name comes first, so for child Tag and owner Post the table is Translate("Tag") +
    /// "_" + Translate("Post").
    /// </summary>
    public void Apply(IManyToManyCollectionInstance instance)
              => instance.Table(new Transliter().Translate(instance.ChildType.Name) + "_" +
                 new Transliter().Translate(instance.EntityType.Name));

}
