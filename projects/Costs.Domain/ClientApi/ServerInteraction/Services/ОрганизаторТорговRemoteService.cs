/*
 * Binds EntityRemoteService to ОрганизаторТоргов at the api/ОрганизаторТоргов route; every
 * operation is inherited from the base class.
 */
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;

namespace Costs.ClientApi.ServerInteraction.Services
{
    class ОрганизаторТорговRemoteService : EntityRemoteService<ОрганизаторТоргов>, 
        IОрганизаторТорговService
    {
        public ОрганизаторТорговRemoteService(HttpClient client)
            : base(client, "api/ОрганизаторТоргов")
        {
        }
    }
}
