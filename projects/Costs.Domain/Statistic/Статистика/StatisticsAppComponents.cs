/*
 * Compile-time string identifiers, one per application component, such as СерверПриложений,
 * Presentation, Updater and Installer.
 */
namespace Costs.Statistic.Статистика
{
    public static class StatisticsAppComponents
    {
        public const string СерверПриложений = "EEServer";
        public const string Presentation = "EEClient";
        public const string Updater = "EEUpdater";
        public const string Installer = "EEInstaller";	
        public const string WebInstaller = "EEUpdater";	
    }
}
