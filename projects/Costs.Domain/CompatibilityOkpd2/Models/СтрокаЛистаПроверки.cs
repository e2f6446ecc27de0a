/*
 * One check-sheet row: the check text, the merged decree comments and the specification codes.
 */
using System.Collections.Generic;

namespace Costs.CompatibilityOkpd2.Models
{
    public class СтрокаЛистаПроверки
    {
        public string ТекстПроверки { get; set; }
        public string КомментарииИзПостановлений { get; set; }
        public List<string> КодыИзСпецификаций { get; set; }
    }
}
