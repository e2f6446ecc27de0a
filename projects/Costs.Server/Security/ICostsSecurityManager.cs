/*
 * Security checks keyed by ISecurityUser: an IsNoSecurity flag, a generic update check per type,
 * and permission tests for a Заказчик given as an id or as an entity.
 */
using Costs.Domain;
using Costs.Domain.Security;

namespace Costs.Server.Security
{
    public interface ICostsSecurityManager
    {
        bool IsNoSecurity { get; }


        void CheckUpdate<T>(ISecurityUser user);
        
        bool IsЗаказчикAllowed(ISecurityUser user, int заказчикId);

        void CheckЗаказчик(ISecurityUser user, Заказчик заказчик);
    }
}
