/*
 * Holds the MySQL connection string that DirectDbService uses for direct queries.
 */
namespace Costs.ServerControlCenter.Infrastructure
{
    public class DirectDbOptions
    {
        public string ConnectionString { get; set; }
    }
}
