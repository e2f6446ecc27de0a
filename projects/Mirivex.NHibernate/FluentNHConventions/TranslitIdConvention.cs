/*
 * Names each identifier column by passing the model's identifier string through
 * Transliter.Translate, with no suffix added.
 */
using FluentNHibernate.Conventions;
using FluentNHibernate.Conventions.Instances;

namespace Mirivex.NHibernate.FluentNHConventions;

public class TranslitIdConvention : IIdConvention
{
    public void Apply(IIdentityInstance instance)
    => instance.Column(new Transliter().Translate(instance.StringIdentifierForModel));
}
