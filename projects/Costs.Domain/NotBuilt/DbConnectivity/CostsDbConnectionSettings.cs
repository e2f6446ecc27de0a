/*
 * Connection details stored as JSON in dbconnection.cfg; Port stays null when the file omits it.
 */
namespace Costs.DbConnectivity
{
    public class CostsDbConnectionSettings
    {
        public string Server;
        public long? Port;
        public string Database;
        public string User;
        public string Password;

        public string OverrideConnectionString = "";
    }
}
