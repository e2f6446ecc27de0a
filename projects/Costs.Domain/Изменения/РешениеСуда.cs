/*
 * Describes a court document by the court's name and by the document's name and number, plus a
 * date that may be null.
 */
using System;

namespace Costs.Domain.Изменения
{
    public class РешениеСуда
    {
        public string НаименованиеСудебногоОргана { get; set; }

        public string НаименованиеДокумента { get; set; }

        public string НомерДокумента { get; set; }

        public DateTime? ДатаДокумента { get; set; }
    }
}
