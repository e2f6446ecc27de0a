/*
 * Provides Статья records through EntityRemoteService at api/kosgu and adds nothing beyond the
 * base class.
 */
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Interfaces;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class СтатьяRemoteService : EntityRemoteService<Статья>, IСтатьяService
    {
        public СтатьяRemoteService(HttpClient client) : base(client, "api/kosgu")
        {
        }
    }
}
