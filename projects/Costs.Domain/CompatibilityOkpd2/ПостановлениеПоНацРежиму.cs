/*
 * Holds one national-regime decree: its КодПостановления, the tab name, the check text and the
 * НеоднозначноеПостановление flag.
 */
using Costs.Decree;

namespace Costs.CompatibilityOkpd2
{
    public class ПостановлениеПоНацРежиму
    {
        public КодПостановления КодПостановления { get; set; }
        public string ИмяВкладки { get; set; }
        public string ТекстПроверки { get; set; }
        public bool НеоднозначноеПостановление { get; set; }
    }
}
