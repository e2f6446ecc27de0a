/*
 * Holds the backup folder path that ConfigManager saves and loads as JSON.
 */
using System;

namespace Costs.BackupManager.Core
{
    [Serializable]
    public class Config
    {
        public string backupFolder { get; set; }
    }
}
