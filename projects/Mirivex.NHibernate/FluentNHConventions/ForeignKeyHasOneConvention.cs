/*
 * Names each one-to-one mapping's foreign key FK_, followed by the translated names of the
 * declaring entity type and the referenced class.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Inspections;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class ForeignKeyHasOneConvention : IHasOneConvention
    {
        #region IConvention<IOneToOneInspector,IOneToOneInstance> Members

        public void Apply(IOneToOneInstance instance)
        {
            Transliter transliter = new Transliter();
            // For example, declaring entity User and referenced class Profile give FK_User_Profile
            // when Translate leaves the names unchanged.
            instance.ForeignKey(string.Format("FK_{0}_{1}", transliter.Translate(instance.EntityType.Name), transliter.Translate(((OneToOneInspector)instance).Class.Name)));
        }

        #endregion
    }

}
