/*
 * Holds the outcome of a start request: a Started flag, a SessionId, a JobId and Error text.
 */
namespace Costs.Server.Core.BackendServices.WebFrames
{
    public struct WebFrameSyncContractStartResult
    {
        public bool Started;
        public string SessionId;
        public string JobId;
        public string Error;
    }
}
