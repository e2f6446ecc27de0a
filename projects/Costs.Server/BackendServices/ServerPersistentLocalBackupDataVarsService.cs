/*
 * Keeps one optional timestamp in its own JSON file as a UTC round-trip ("O") string; a null
 * argument stores a null field.
 */
using System;

namespace Costs.Server.BackendServices
{
    public class ServerPersistentLocalBackupDataVarsService
    {
        private const string configFileName = "local-backup.json";

        public DateTime? GetПоследнееСозданиеЛокальнойРезервнойКопии()
        {
            DateTime? nullable = Costs.Server.Core.ServerVarsUtils.ReadDateTime<LocalBackupData>(configFileName, x => x.BackupCreatedUtc);
            // The trailing Z from the "O" format makes the parsed value Utc kind, so ToLocalTime
            // applies the local offset; a missing file, a null field or unparseable text gives
            // null.
            return (nullable != null) ? nullable.GetValueOrDefault().ToLocalTime() : null;
        }

        public void SetПоследнееСозданиеЛокальнойРезервнойКопии(DateTime? dateTime)
        {
            LocalBackupData settings = new LocalBackupData {
                BackupCreatedUtc = dateTime?.ToUniversalTime().ToString("O")
            };
            Costs.Server.Core.ServerVarsUtils.WriteVar(settings, configFileName);
        }

        private class LocalBackupData
        {
            public string BackupCreatedUtc { get; set; }
        }
    }
}
