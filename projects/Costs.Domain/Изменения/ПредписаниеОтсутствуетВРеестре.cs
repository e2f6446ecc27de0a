/*
 * Describes a control body's document by the body's name and AuthorityType and by the document's
 * name, number and date. Unlike in РешениеСуда, the date here cannot be null.
 */
using System;

namespace Costs.Domain.Изменения
{
    public class ПредписаниеОтсутствуетВРеестре
    {
        public string НаименованиеКонтролирующегоОргана { get; set; }

        public AuthorityType ВидКонтролирующегоОргана { get; set; }

        public string НаименованиеДокумента { get; set; }

        public string НомерДокумента { get; set; }

        public DateTime ДатаДокумента { get; set; }
    }
}
