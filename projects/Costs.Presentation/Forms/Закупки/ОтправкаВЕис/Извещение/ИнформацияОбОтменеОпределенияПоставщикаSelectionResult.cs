/*
 * Carries the outcome of a supplier-determination cancellation dialog: the cancel flag, the
 * attached files chosen, and the cancellation info built from the form.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение
{
    using System.Collections.Generic;

    using Costs.Domain;
    using Costs.Eis.FZ44.Export.XmlGenerators.Извещения;

    public class ИнформацияОбОтменеОпределенияПоставщикаSelectionResult
    {
        public bool Cancel { get; set; }

        public ICollection<ПрикрепленныйФайлВЗакупке> Files { get; set; }

        public ИнформацияОбОтменеОпределенияПоставщика Info { get; set; }
    }
}
