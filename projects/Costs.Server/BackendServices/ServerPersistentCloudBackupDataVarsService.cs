/*
 * Keeps one optional timestamp in its own JSON file, written as a UTC round-trip ("O") string,
 * with null stored as a null field.
 */
using System;

namespace Costs.Server.BackendServices
{
    public class ServerPersistentCloudBackupDataVarsService
    {
        private const string configFileName = "cloud-backup.json";

        /// <summary>
        /// A missing file, a null field or unparseable text reads as null; any other value comes
        /// back in local time.
        /// </summary>
        public DateTime? GetПоследняяОтправкаРезервнойКопииВОблако() => 
            Costs.Server.Core.ServerVarsUtils.ReadDateTime<CloudBackupData>(configFileName, x => x.SentUtc)?.ToLocalTime();

        public void SetПоследняяОтправкаРезервнойКопииВОблако(DateTime? dateTime)
        {
            CloudBackupData settings = new CloudBackupData {
                SentUtc = dateTime?.ToUniversalTime().ToString("O")
            };
            Costs.Server.Core.ServerVarsUtils.WriteVar(settings, configFileName);
        }

        private class CloudBackupData
        {
            public string SentUtc { get; set; }
        }
    }
}
