/*
 * Limit price of a medicine taken from a contract, with its registration details. ЦенаЗаЕдиницу is
 * derived on every read, while РассчитаннаяЦенаЗаЕдиницу is stored separately.
 */
using System;

namespace Costs.NH.Models.НмцкЛп
{
    public class ПредельнаяЦенаДляНМЦКPersistent
    {
        public string ФормаДозировкаУпаковка { get; set; }

        public decimal? КоличествоОбъемаДозировки { get; set; }

        public string ВладелецРУ { get; set; }

        public string НомерРУ { get; set; }

        public DateTime ДатаРУ { get; set; }

        public string НомерРешенияРУ { get; set; }

        public decimal КоличествоВУпаковке { get; set; }

        public decimal ПредельнаяЦенаИзКонтракта { get; set; }

        /// <summary>
        /// Example: 1200 over 10 in a package gives 120. A zero package quantity divides by 1 and
        /// gives 1200 instead of throwing.
        /// </summary>
        public decimal ЦенаЗаЕдиницу => ПредельнаяЦенаИзКонтракта / (КоличествоВУпаковке == 0M ? 1 : КоличествоВУпаковке);

        public decimal РассчитаннаяЦенаЗаЕдиницу { get; set; }
    }
}
