/*
 * Sends one category, action and label event with no client or session context.
 */
namespace Costs.Server.Core.BackendServices.Statistics
{
    public interface IServerStatisticsService
    {
        void SendEvent(string category, string action, string label);
    }
}
