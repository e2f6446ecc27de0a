/*
 * Binds EntityRemoteService to Подразделение under the api/subdivisions route; the class adds
 * nothing beyond the inherited operations.
 */
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Interfaces;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ПодразделениеRemoteService : EntityRemoteService<Подразделение>, IПодразделениеService
    {
        public ПодразделениеRemoteService(HttpClient client)
            : base(client, "api/subdivisions")
        {
        }
    }
}
