/*
 * Flat row object with settable properties for a specification report line: ordinal, names, codes,
 * supplier details, quantity, unit, sum and contract data.
 */
using System;
using DevExpress.Xpo.Helpers;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public class ОтчетСпецификацияDataSource
    {
        public int ПорядковыйНомер { get; set; }

        public string Наименование { get; set; }

        public string ОкпдOrКтру { get; set; }

        public string ИНН { get; set; }

        public string Поставщик { get; set; }

        public string АдресПоставщика { get; set; }

        /// <summary>
        /// Nullable, so a row can have no quantity. СрокДействияДоговора can also be null, while
        /// ДатаЗаключенияДоговора is always set.
        /// </summary>
        public decimal? Количество { get; set; }

        public string ЕдиницаИзмерения { get; set; }

        public decimal Сумма { get; set; }
        public string НомерДоговора { get; set; }
        public DateTime ДатаЗаключенияДоговора { get; set; }
        public DateTime? СрокДействияДоговора { get; set; }
    }
}
