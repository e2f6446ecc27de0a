/*
 * Data carrier that joins a purchase id and its notice registry number with a position's registry
 * number, contract fields, conduct result and cancellation flag.
 */
using Costs.Domain.Закупки;

namespace Costs.Domain
{
    public class СвязьИзвещенияСПозициейПГ
    {
        public int IdЗакупки { get; set; }

        public string РеестровыйНомерИзвещения { get; set; }

        public string РеестровыйНомерПозицииПланГрафика { get; set; }

        public int? НомерЗакупкиВРамкахППГ { get; set; }

        public string ИКЗПозицииПланаЗакупок { get; set; }

        public bool КонтрактЗаключен { get; set; }

        public string РеестровыйНомерКонтракта { get; set; }

        public РезультатПроведения? РезультатПроведения { get; set; }

        public bool ЗакупкаОтменена { get; set; }
    }
}
