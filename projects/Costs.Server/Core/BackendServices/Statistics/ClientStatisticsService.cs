/*
 * Sends a statistics event on behalf of a client. The caller supplies the client and session ids,
 * which are packed with the category and action into URL parameters and label properties. These go
 * to the statistics sender together with the label, and the component name is always the fixed
 * client value.
 */
using Costs.ClientApi.Core;
using Mirivex.Clr;
using System.Collections.Generic;

namespace Costs.Server.Core.BackendServices.Statistics
{
    public class ClientStatisticsService : IClientStatisticsService
    {
        private readonly IStatisticsSenderService _statisticsSenderService;
        private readonly ILog _log;
        private readonly string _appComponent;

        public ClientStatisticsService(ServerStateInfo serverStateInfo, ILog log,
            ILicenseGuardService licenseGuardService, IDateTimeSource dateTimeSource,
            IStatisticsSenderService statisticsSenderService)
        {
            _log = log;
            _appComponent = "EEClient";
            _statisticsSenderService = statisticsSenderService;
        }

        public void SendEvent(string clientId, string sessionId,
            string category, string action, string label)
        {
            // Fresh dictionaries are built on every call because the sender writes user id,
            // license and sequence fields into them.
            var urlParams = new Dictionary<string, string>()
            {
                {"application", "Costs.ЭЭ"},
                { "category", category},
                { "action", action},
                {  "clientid", clientId},
            };

            var labelProps = new Dictionary<string, string>()
            {
                {"sessionId", sessionId},
                {"appComponent", _appComponent ?? ""}
            };

            _statisticsSenderService.Send(label, urlParams, labelProps);
        }
    }
}
