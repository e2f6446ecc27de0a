/*
 * Binds the generic EntityRemoteService to ИсточникФинансирования under the api/FinancingSources
 * route; every operation is inherited with nothing added.
 */
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ИсточникФинансированияRemoteService : EntityRemoteService<ИсточникФинансирования>,
        IИсточникФинансированияService
    {
        public ИсточникФинансированияRemoteService(HttpClient client)
            : base(client, "api/FinancingSources")
        {
        }
    }
}
