/*
 * Carries the outcome of a notice-change dialog: whether it was cancelled, the attached files
 * chosen, and the change details to send.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение
{
    using System.Collections.Generic;
    using Costs.Domain;
    using Costs.Domain.Изменения;

    public class ИзменениеВИзвещенииSelectionResult
    {
        public bool Cancel { get; set; }

        public ICollection<ПрикрепленныйФайлВЗакупке> Files { get; set; }

        public ИзменениеВИзвещении ИзмененияПриОтправке { get; set; }
    }
}
