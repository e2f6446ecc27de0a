/*
 * A user-defined notification with free text. Its constructor presets NotificationType to
 * Пользовательское.
 */
namespace Costs.Domain.Контракты
{
    public class УведомлениеПоЗакупкеПользовательское : УведомлениеПоЗакупке
    {
        public string Message { get; set; }

        public УведомлениеПоЗакупкеПользовательское()
        {
            NotificationType = NotificationType.Пользовательское;
        }
    }
}
