/*
 * Holds a snapshot of a server's state. The public constructor fixes the version, runtime release,
 * commit and platform. Service state, progress, last exception, database check details and timing
 * are set afterwards through the properties. The protected parameterless constructor leaves
 * construction without arguments to derived types.
 */
using System;

namespace Costs.ClientApi.Core
{
    public class ServerStateInfo
    {
        public bool BackupsOff { get; set; }

        public string Version { get; set; }
        public string CommitHash { get; set; }

        public int NetRelease { get; set; }
        public ServiceState ServiceState { get; set; }
        public int StateProgressPercent { get; set; }
        public Exception Exception { get; set; }

        public DateTimeOffset? DbCheckFailTimeUtc { get; set; }
        /// <summary>
        /// True exactly when a failure time is recorded; setting DbCheckFailTimeUtc back to null
        /// clears it.
        /// </summary>
        public bool DbCheckFail => DbCheckFailTimeUtc.HasValue;
        public int? DBVersion { get; set; }
        public string SessionId { get; set; }

        public DateTimeOffset StartTime { get; set; }

        public DateTimeOffset? ServerCompletedInstallationTime { get; set; }

        public bool Linux { get; set; }

        protected ServerStateInfo()
        {

        }

        public ServerStateInfo(string version, int netRelease, string commit, bool linux)
        {
            Version = version;
            NetRelease = netRelease;
            CommitHash = commit;
            Linux = linux;
        }

        /// <summary>
        /// Builds a three-line summary; the Message line stays empty when no Exception is set.
        /// </summary>
        public override string ToString()
        {
            return "Version: " + Version + "\n"
                   + "State: " + ServiceState + "\n"
                   + "Message: " + (Exception != null ? Exception.Message : "");
        }
    }
}
