/*
 * Names each many-to-one reference's foreign key from the translated entity and referenced class
 * names; Order referencing Customer gives FK_Order_Customer when the names come back unchanged.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class ForeignKeyReferenceConvention : IReferenceConvention
    {
        public void Apply(IManyToOneInstance instance)
        {
            Transliter transliter = new Transliter();
            instance.ForeignKey(string.Format("FK_{0}_{1}", transliter.Translate(instance.EntityType.Name), transliter.Translate(instance.Class.Name)));
        }
    }
}
