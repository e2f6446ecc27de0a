/*
 * Exposes admin and no-security flags and an update-permission check by type name.
 */
namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IRightsRemoteService
    {
        bool IsAdmin { get; }
        bool NoSecurity { get; }

        bool IsAllowedToUpdate(string typeFullName);
    }
}
