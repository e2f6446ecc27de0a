/*
 * Sends statistics events for the server process itself. Unlike the client variant, the client id
 * and session id are fixed at construction: the session id comes from the server state and the
 * client id from the statistics settings. Every event then reuses both values when it builds the
 * URL parameters and label properties passed to the sender.
 */
using System;
using Costs.ClientApi.Core;
using Costs.Настройки;
using Mirivex.Clr;
using System.Collections.Generic;

namespace Costs.Server.Core.BackendServices.Statistics
{
    public class ServerStatisticsService : IServerStatisticsService
    {
        private readonly IStatisticsSenderService _statisticsSenderService;
        private readonly ILog _log;
        private readonly string _clientId;
        private readonly string _sessionId;
        private readonly string _appComponent;

        public ServerStatisticsService(ServerStateInfo serverStateInfo, ILog log,
            IStatisticsSenderService statisticsSenderService)
        {
            _log = log;
            _sessionId = serverStateInfo.SessionId;
            _appComponent = "EEServer";
            // A freshly generated GUID without dashes (32 hex digits) is passed in. The settings
            // call decides which id comes back, and that id is logged and kept for every later
            // event.
            _clientId = StatisticsSettings.GetOrCreateClientId(Guid.NewGuid().ToString("N"));
            _log.Info("clientId = {0} sessionId = {1}", _clientId, _sessionId);
            _statisticsSenderService = statisticsSenderService;
        }

        public void SendEvent(string category, string action, string label)
        {
            var urlParams = new Dictionary<string, string>()
            {
                {"application", "Costs.ЭЭ"},
                { "category", category},
                { "action", action},
                {  "clientid", _clientId},
            };

            var labelProps = new Dictionary<string, string>()
            {
                {"sessionId", _sessionId},
                {"appComponent", _appComponent ?? ""}
            };

            _statisticsSenderService.Send(label, urlParams, labelProps);
        }
    }
}
