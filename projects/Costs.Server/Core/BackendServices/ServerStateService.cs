/*
 * Exposes server state through IServerStateService by returning the ServerStateInfo object it was
 * constructed with, without any lookup of its own.
 */
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;

namespace Costs.Server.Core.BackendServices
{
    class ServerStateService : IServerStateService
    {
        private readonly ServerStateInfo _state;

        public ServerStateService(ServerStateInfo state)
        {
            _state = state;
        }

        public ServerStateInfo GetServerState()
        {
            return _state;
        }
    }
}
