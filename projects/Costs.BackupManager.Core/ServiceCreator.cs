/*
 * Shared factory, reached through the static singleton field, that builds a fresh object on each
 * call: a ConfigManager for the backup manager config path, or a DBRepository from the static
 * connection settings.
 */
using Costs.DbConnectivity;
using Mirivex.Clr;
using System.Data.Common;
using ApplicationsConstants;


namespace Costs.BackupManager.Core
{
    public class ServiceCreator
    {
        public static ServiceCreator singleton = new ServiceCreator();
        public ConfigManager GetConfigManager()
        {
            return new ConfigManager(CostsPaths.BackupManagerConfigPath);
        }
        public DBRepository GetDbRepository(ILog log)
        {
            return new DBRepository(CostsDbConnectivityConfiguration.ConnectionString, log, CostsDbConnectivityConfiguration.MysqlToolsSettings);
        }
    }
}
