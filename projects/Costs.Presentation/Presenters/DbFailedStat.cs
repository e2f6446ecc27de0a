/*
 * Declares statistics event types, each derived from StatisticsEventBase and grouped as nested
 * classes under an outer class. The database-failure events record whether the user chose to take
 * the risk, and the other events carry a string value or nothing beyond the base event.
 */
namespace Costs.Presentation.Presenters
{
    using Costs.Statistic;

    public class DbFailed
    {
        public class DbChkFailed : StatisticsEventBase
        {
            public bool TakeRisk { get; set; }
        }

        public class CreateBackupFailed : StatisticsEventBase
        {
            public bool TakeRisk { get; set; }
        }

        public class BackupOld : StatisticsEventBase
        {
            public bool TakeRisk { get; set; }
        }
    }

    public class SettingsStat
    {
        public class LawChanged : StatisticsEventBase
        {
            public string Law { get; set; }
        }
    }

    public class RemoteHelp
    {
        public class ButtonClick : StatisticsEventBase
        {
            public string value { get; set; }
        }
    }

    public class CheckSupplier
    {
        /// <summary>
        /// Has no properties of its own and carries only what the base event defines.
        /// </summary>
        public class ButtonClick : StatisticsEventBase
        {
        }
    }
}
