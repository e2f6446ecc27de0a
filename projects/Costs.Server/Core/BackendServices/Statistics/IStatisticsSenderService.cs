/*
 * Sends a labelled statistics payload built from two string-to-string dictionaries, one of
 * parameters and one of label properties.
 */
using System.Collections.Generic;

namespace Costs.Server.Core.BackendServices.Statistics
{
    public interface IStatisticsSenderService
    {
        void Send(string label, Dictionary<string, string> param, Dictionary<string, string> labelProps);
    }
}
