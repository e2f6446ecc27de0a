/*
 * Fetches installer file bytes, with a flag that selects the Linux variant.
 */
namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IClientInstallerService
    {
        byte[] GetFile(bool linux);
    }
}
