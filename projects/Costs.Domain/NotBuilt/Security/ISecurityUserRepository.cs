/*
 * Looks up a SecurityUser within a unit of work, either by sid or by login name.
 */
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain.Security
{
    public interface ISecurityUserRepository : IRepository<SecurityUser>
    {
        SecurityUser GetBySid(IUnitOfWork uow, string sid);
        SecurityUser GetByName(IUnitOfWork uow, string login);
    }
}
