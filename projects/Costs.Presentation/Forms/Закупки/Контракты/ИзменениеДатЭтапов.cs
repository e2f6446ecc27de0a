/*
 * Plain data holder that pairs a change kind with the stage values До and После, plus a flag
 * ОпределеноОднозначно that starts as true.
 */
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
    public class ИзменениеДатЭтапов
    {
        public ВидИзмененияЭтапов ВидИзменения { get; set; }

        public ЭтапИсполненияЗакупки До { get; set; }

        public ЭтапИсполненияЗакупки После { get; set; }

        public bool ОпределеноОднозначно { get; set; } = true;
    }
}
