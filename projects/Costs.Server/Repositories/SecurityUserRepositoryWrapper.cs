/*
 * Passes the security-user repository and a SecurityUser domain validator to the generic entity
 * repository wrapper.
 */
using Costs.Domain.Interfaces;
using Costs.Domain.Security;
using Mirivex.Domain;

namespace Costs.Server.Repositories
{
    public class SecurityUserRepositoryWrapper : EntityRepositoryWrapper<SecurityUser>
    {
        public SecurityUserRepositoryWrapper(ISecurityUserRepository repository, IDomainValidator<SecurityUser> domainValidator) : base(repository, domainValidator)
        {
        }
    }
}
