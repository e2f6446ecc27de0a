/*
 * Adapts the generic statistics collector interface to the server statistics service, forwarding
 * each event's category, action and optional label unchanged. A label that is left out reaches the
 * sender as null.
 */
using Costs.Statistic;

namespace Costs.Server.Core.BackendServices.Statistics
{
    public class ServerStatisticCollector : IStatisticsCollector
    {
        private readonly IServerStatisticsService _serverStatisticsService;

        public ServerStatisticCollector(IServerStatisticsService serverStatisticsService)
        {
            _serverStatisticsService = serverStatisticsService;
        }

        public void Event(string category, string action, string label = null)
        {
            _serverStatisticsService.SendEvent(category, action, label);
        }
    }
}
