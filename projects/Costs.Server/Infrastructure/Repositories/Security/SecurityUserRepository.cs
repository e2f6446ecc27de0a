/*
 * Looks up a SecurityUser by Sid or by Login through the base Get call, and reports whether the
 * user store holds no administrator at all.
 */
using Costs.Domain.Security;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Repositories.Security
{
    public class SecurityUserRepository : SimpleNHRepository<SecurityUser>, ISecurityUserRepository
    {
        public SecurityUser GetBySid(IUnitOfWork uow, string sid)
        {
            return this.Get(uow, x => x.Sid == sid);
        }
        
        public SecurityUser GetByName(IUnitOfWork uow, string login)
        {
            return this.Get(uow, x => x.Login == login);
        }

        public bool NoAdmins(IUnitOfWork uow)
        {
            return this.GetAll(uow, user => user.IsAdministrator, 1).Count == 0;
        }
    }
}
