/*
 * Describes one numbered change to a notice: its text and the grounds for it.
 */
namespace Costs.Domain.Изменения
{
    public class ИзменениеВИзвещении
    {
        public int Number { get; set; }

        public string Описание { get; set; }

        public ОснованиеВнесенияИзменений ПричинаИзменения { get; set; }
    }
}
