/*
 * Wraps an UpdateInfo value together with an Error string in one response object.
 */
using Costs.Domain;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    public class UpdateInfoResponse
    {
        public UpdateInfo UpdateInfo { get; set; }
        public string Error { get; set; }
    }
}
