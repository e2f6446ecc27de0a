/*
 * Three flags stored as public JSON fields in dbchk.cfg through CostsDbCheckSettingsManager.
 */
namespace Costs.DbConnectivity
{
    public class CostsDbCheckSettings
    {
        public bool DisableBlockingCheck;
        public bool DisableNonBlockingCheck;
        public bool DisableBackupExpirationCheck;
    }
}
