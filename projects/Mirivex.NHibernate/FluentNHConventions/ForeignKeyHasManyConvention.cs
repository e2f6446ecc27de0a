/*
 * Names the foreign key of each one-to-many collection's key column from the child and owning
 * entity type names, each passed through Transliter.Translate.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class ForeignKeyHasManyConvention : IHasManyConvention
    {
        #region IConvention<IOneToManyCollectionInspector,IOneToManyCollectionInstance> Members

        public void Apply(IOneToManyCollectionInstance instance)
        {
            Transliter transliter = new Transliter();
            // For a collection of Order on Customer, with Translate returning the names unchanged,
            // the name is FK_Order_Customer.
            instance.Key.ForeignKey(string.Format(
                    "FK_{0}_{1}",
                    transliter.Translate(((CollectionInspector)instance).ChildType.Name),
                    transliter.Translate(((CollectionInspector)instance).EntityType.Name)
                )
            );
        }

        #endregion
    }

}
