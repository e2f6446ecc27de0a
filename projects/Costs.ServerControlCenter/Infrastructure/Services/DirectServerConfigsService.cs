/*
 * Reads and writes maintenance settings through a MaintenanceSettingsManager bound to the server
 * configuration path; it is registered as a singleton, so one manager serves the application.
 */
using ApplicationsConstants;
using Costs.DbConnectivity;
using Costs.ServerControlCenter.ServiceInterfaces;

namespace Costs.ServerControlCenter.Infrastructure.Services
{
    class DirectServerConfigsService : IDirectServerConfigsService
    {
        private readonly MaintenanceSettingsManager _maintenanceSettingsManager;

        public DirectServerConfigsService()
        {
            // The path is fixed at construction.
            _maintenanceSettingsManager = new MaintenanceSettingsManager(CostsPaths.ServerConfigsPath);
        }

        public MaintenanceSettings GetMaintenanceSettings()
        {
            return _maintenanceSettingsManager.ReadSettings();
        }

        public void SetMaintenanceSettings(MaintenanceSettings settings)
        {
            _maintenanceSettingsManager.WriteSettings(settings);
        }
    }
}
