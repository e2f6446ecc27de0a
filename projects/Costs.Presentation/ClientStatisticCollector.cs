/*
 * Logs each statistics event at debug level, then sends it on a thread-pool task to a remote
 * statistics service, tagged with the client id given at construction. Event returns without
 * waiting for the send. Any failure inside the task goes to the error log and never reaches the
 * caller.
 */
using System;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Statistic;
using Mirivex.Clr;

namespace Costs.Presentation
{
    internal class ClientStatisticCollector : IStatisticsCollector
    {
        private readonly string _clientId;
        private readonly ILog _log;
        private readonly IClientStatisticsRemoteService _statisticsService;

        public ClientStatisticCollector(string clientId, ILog log,
            IClientStatisticsRemoteService statisticsService)
        {
            _clientId = clientId;
            _log = log;
            _statisticsService = statisticsService;
        }

        public void Event(string category, string action, string label = null)
        {
            // The label is logged on its own line, and only when it is not null.
            if (label == null) _log.Debug("stat {0}.{1}", category, action);
            else _log.Debug("stat {0}.{1}\r\n{2}", category, action, label);

            // Each call starts its own task, so two events sent close together may reach the
            // service in either order.
            Task.Run(async () =>
            {
                try
                {
                    await _statisticsService.SendEvent(new ClientStatisticsRequest
                        {
                            action = action,
                            label = label,
                            category = category,
                            clientId = _clientId
                        })
                        .ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    _log.Error("sending stat err: {0}", e);
                }
            });
        }
    }
}
