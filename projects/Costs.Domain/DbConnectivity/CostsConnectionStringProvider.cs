/*
 * Supplies the costs database connection string through an interface, reading the static
 * configuration value anew on each access without caching it.
 */
namespace Costs.DbConnectivity
{
    public interface ICostsConnectionStringProvider
    {
        string ConnectionString { get; }
    }
    public class CostsConnectionStringProvider : ICostsConnectionStringProvider
    {
        public string ConnectionString
        {
            get
            {
                return CostsDbConnectivityConfiguration.ConnectionString;
            }
        }
    }
}
