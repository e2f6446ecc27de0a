/*
 * A reporting-deadline notification with a message and a report type. Its constructor presets
 * NotificationType to СрокОтчетности, which the cache mapper relies on when rebuilding it.
 */
namespace Costs.Domain.Контракты
{
    public class УведомлениеПоСрокамОтчетности : Уведомление
    {
        public string Message { get; set; }

        public ОтчетВУведомлениях ТипОтчета { get; set; }

        public УведомлениеПоСрокамОтчетности()
        {
            this.NotificationType = Costs.Domain.Контракты.NotificationType.СрокОтчетности;
        }
    }
}
