/*
 * Plain data record describing one backup file for display; size and database version are
 * nullable, so either may be absent.
 */
namespace Costs.BackupManager.Ui
{
    using System;

    internal class BackupFileViewModel
    {
        public DateTime createdAt { get; set; }
        public string fileName { get; set; }
        public string filePath { get; set; }
        public long? backupSize { get; set; }
        public int? dbversion { get; set; }
        public string docsIncluded { get; set; }
        public string programVersion { get; set; }
        public string category { get; set; }
        public string comment { get; set; }
    }
}
