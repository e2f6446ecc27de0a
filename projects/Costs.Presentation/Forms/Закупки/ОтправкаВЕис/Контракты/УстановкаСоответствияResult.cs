/*
 * Carries the outcome of a dialog that matches contract specifications to notice specifications:
 * the resulting list of matches and whether the user cancelled.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты {
    using System.Collections.Generic;

    using Costs.Domain.Закупки;

    public class УстановкаСоответствияResult {
        public List<СоответствиеСпецификацийКонтрактаИИзвещения> ResultList { get; set; }

        public bool Cancel { get; set; }
    }
}
