/*
 * Sends one category, action and label event tied to a client and a session.
 */
namespace Costs.Server.Core.BackendServices.Statistics
{
    public interface IClientStatisticsService
    {
        void SendEvent(string clientId, string sessionId, string category, string action, string label);
    }
}
