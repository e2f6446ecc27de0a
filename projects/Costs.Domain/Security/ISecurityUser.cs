/*
 * A security subject has a Sid and Login, and a user adds an integer Id. The repository loads
 * SecurityUser by Sid or by login within an IUnitOfWork.
 */
using System.Linq.Expressions;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain.Security
{
    public interface ISecuritySubject
    {
        string Sid { get; }
        string Login { get; }
    }

    public interface ISecurityUser : ISecuritySubject
    {
        int Id { get; }
    }

    public interface ISecurityUserRepository : IRepository<SecurityUser>
    {
        SecurityUser GetBySid(IUnitOfWork uow, string sid);

        SecurityUser GetByName(IUnitOfWork uow, string login);
    }
}
