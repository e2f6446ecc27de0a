/*
 * A notification about a stage, with stage, place and information text. Its constructor presets
 * NotificationType to ЭтапПроведения, the value the cache mapper switches on.
 */
namespace Costs.Domain.Контракты
{
    public class УведомлениеПоЗакупкеЭтапПроведения : УведомлениеПоЗакупке
    {
        public string Этап { get; set; }
        public string Место { get; set; }
        public string Информация { get; set; }

        public УведомлениеПоЗакупкеЭтапПроведения()
        {
            NotificationType = NotificationType.ЭтапПроведения;
        }
    }
}
