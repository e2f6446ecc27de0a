/*
 * Maps SecurityUser with Fluent NHibernate and loads the user and its linked Заказчики eagerly
 * instead of through proxies.
 */
using FluentNHibernate.Mapping;

using Costs.Domain;
using Costs.Domain.Security;

using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class SecurityUserMapping : VersionedClassMap<SecurityUser>
    {
        public SecurityUserMapping()
        {
            // Not.LazyLoad on the class stops NHibernate from returning proxies for SecurityUser
            // references.
            this.Not.LazyLoad();

            Map(x => x.Sid);
            Map(x => x.Login);
            Map(x => x.PasswordHash);
            Map(x => x.IsAdministrator);
            Map(x => x.IsДругиеСправочникиEditor);
            Map(x => x.IsЗакупкаEditor);
            Map(x => x.IsЛимитыEditor);
            Map(x => x.IsПланГрафикEditor);

            this.HasManyToMany(x => x.Заказчики).Not.LazyLoad();
        }
    }
}
