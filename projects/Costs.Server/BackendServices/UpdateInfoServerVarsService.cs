/*
 * Reads and writes downloaded-update details as JSON in one server variables file. One overload
 * writes a whole DownloadedUpdateInfo object. The other reads the file into PersistentUpdateInfo,
 * replaces its three properties and writes it back, so JSON fields outside that class are dropped,
 * and a missing or unreadable file starts from an empty object.
 */
using System;

namespace Costs.Server.BackendServices
{
    public class UpdateInfoServerVarsService
    {
        private const string configFileName = "updateinfo.json";

        /// <summary>
        /// Null if the file is missing, unreadable or fails to deserialize.
        /// </summary>
        public Costs.ServerData.DownloadedUpdateInfo? GetUpdateInfo() => 
            Costs.Server.Core.ServerVarsUtils.ReadVar<Costs.ServerData.DownloadedUpdateInfo?>(configFileName);

        public void SetDownloadedVersion(Costs.ServerData.DownloadedUpdateInfo info) => Costs.Server.Core.ServerVarsUtils.WriteVar<Costs.ServerData.DownloadedUpdateInfo?>(info, configFileName);

        public void SetDownloadedVersion(string v, DateTimeOffset time, string releaseDate)
        {
            PersistentUpdateInfo info = Costs.Server.Core.ServerVarsUtils.ReadVar<PersistentUpdateInfo>(configFileName) ?? new PersistentUpdateInfo();
            info.DownloadedVersion = v;
            info.DownloadTime = time;
            info.ReleaseDate = releaseDate;
            Costs.Server.Core.ServerVarsUtils.WriteVar(info, configFileName);
        }

        public class PersistentUpdateInfo
        {
            public string DownloadedVersion { get; set; }

            public DateTimeOffset DownloadTime { get; set; }

            public string ReleaseDate { get; set; }
        }
    }
}
