/*
 * Sets each many-to-one reference's column name to the translated referenced class name plus Id,
 * so Customer gives CustomerId when Translate leaves it unchanged.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions
{
    public class TranslitReferenceConvention : IReferenceConvention
    {
        public void Apply(IManyToOneInstance instance)
        {
            Transliter transliter = new Transliter();
            instance.Column(transliter.Translate(instance.Class.Name) + "Id");
        }
    }
}
