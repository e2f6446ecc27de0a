/*
 * Fields of one client statistics event: client id, category, action and label.
 */
namespace Costs.ClientApi.Interfaces
{
    public class ClientStatisticsRequest
    {
        public string clientId { get; set; }
        public string category { get; set; }
        public string action { get; set; }
        public string label { get; set; }
    }
}
