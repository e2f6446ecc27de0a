/*
 * Shared constants: the backup and info file extensions, plus four display titles, one for all
 * backups and one each for manual, daily and weekly.
 */
namespace Costs.BackupManager.Core
{
    public static class BackupManagerConstants
    {
        public const string backupExtension = ".eebackup";
        public const string infoFileExtension = ".info";
        public const string allTitle = "Все";
        public const string manualTitle = "Ручной";
        public const string dailyTitle = "Ежедневно";
        public const string weeklyTitle = "Еженедельно";
    }
}
