/*
 * Exposes one parameterless operation, RefreshProxy, that returns nothing to its caller.
 */
namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IServerConfigService
    {
        void RefreshProxy();
    }
}
