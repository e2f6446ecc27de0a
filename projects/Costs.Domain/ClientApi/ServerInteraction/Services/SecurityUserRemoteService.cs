/*
 * Exposes SecurityUser entities through the shared EntityRemoteService base at "api/SecurityUser",
 * adding no members of its own.
 */
using System.Net.Http;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;
using Costs.Domain.Security;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class SecurityUserRemoteService : EntityRemoteService<SecurityUser>, ISecurityUserService
    {
        public SecurityUserRemoteService(HttpClient client) : base(client, "api/SecurityUser")
        {
        }
    }
}
