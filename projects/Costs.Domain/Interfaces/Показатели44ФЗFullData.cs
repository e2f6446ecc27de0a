/*
 * Pairs the computed 44-FZ indicators with their per-control-type lists of purchase details.
 */
using System.Collections.Generic;
using Costs.Domain.Validators;
using Costs.Domain.Caculators;

namespace Costs.Domain.Interfaces
{
    public class Показатели44ФЗFullData
    {
        public Показатели44ФЗ Показатели44ФЗ { get; set; }

        public Dictionary<ТипКонтроляПо44фз, IList<КонтрольПо44фзЗакупкаDto>> Details { get; set; }
    }
}
