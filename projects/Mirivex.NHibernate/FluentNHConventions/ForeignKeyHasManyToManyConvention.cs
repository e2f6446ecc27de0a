/*
 * Names both foreign keys of each many-to-many collection's join table, building them from the
 * translated child and owning entity type names.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class ForeignKeyHasManyToManyConvention : IHasManyToManyConvention
    {
        #region IConvention<IManyToManyInspector,IManyToManyInstance> Members

        public void Apply(IManyToManyCollectionInstance instance)
        {
            Transliter transliter = new Transliter();

            // With child A and owner B, both translated to themselves, the key column that points
            // at the owner gets FK_A_B_B.
            instance.Key.ForeignKey(string.Format(
                    "FK_{0}_{1}_{1}",
                    transliter.Translate(((CollectionInspector)instance).ChildType.Name),
                    transliter.Translate(((CollectionInspector)instance).EntityType.Name)
                )
            );

            // The relationship column that points at the child gets FK_A_B_A, so the two names
            // differ only in their last part.
            instance.Relationship.ForeignKey(string.Format(
                    "FK_{0}_{1}_{0}",
                    transliter.Translate(((CollectionInspector)instance).ChildType.Name),
                    transliter.Translate(((CollectionInspector)instance).EntityType.Name)
                )
            );
        }

        #endregion
    }

}
