/*
 * Sends statistics content under a label, with URL parameters.
 */
using System.Collections.Generic;

namespace Costs.Server.Core.ExternalServices
{
    public interface IStatisticsContentSenderService
    {
        void SendContent(string label, IDictionary<string, string> urlParams);
    }
}
