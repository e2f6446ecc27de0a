/*
 * Tool paths and version stored as JSON in mysql-tools.cfg.
 */
namespace Costs.DbConnectivity
{
    public class CostsMysqlToolsSettings
    {
        public string MysqlExePath;
        public string MysqldumpExePath;

        public string MysqlVersion;
    }
}
