/*
 * Result of one step of a polled job: the job id, whether data is ready or final, a count, the
 * payload JSON with its guid, and any failure with its error.
 */
namespace Costs.Server.Core.BackendServices.WebFrames
{
    public class WebFrameSyncContractNextResult
    {
        public string jobId { get; set; }
        public bool ready { get; set; }
        public bool final { get; set; }
        public string messageJson { get; set; }
        
        public string guid { get; set; }
        
        public int count { get; set; }

        public bool failed { get; set; }

        public string error { get; set; }
    }
}
