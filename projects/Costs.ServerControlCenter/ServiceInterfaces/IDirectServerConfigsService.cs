using Costs.DbConnectivity;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// The maintenance switches kept in the server's config folder.
    /// </summary>
    public interface IDirectServerConfigsService
    {
        MaintenanceSettings GetMaintenanceSettings();
        void SetMaintenanceSettings(MaintenanceSettings settings);
    }
}
