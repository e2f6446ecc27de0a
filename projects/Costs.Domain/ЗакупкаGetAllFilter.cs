/*
 * Extends the purchase filter with payment, contract-number, supplier and result criteria, plus a
 * fluent setter for the contract-date range.
 */
using System;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    public class ЗакупкаGetAllFilter : ЗакупкаDtoFilter
    {
        /// <summary>
        /// One shared instance for all callers. КонтрактЗаключенBetween changes the object it is
        /// called on, so calling it on Empty changes Empty for every later reader.
        /// </summary>
        public static ЗакупкаGetAllFilter Empty { get; } = new();

        public int? ОплатаВГоду { get; set; }

        public ЗакупкаGetAllFilter КонтрактЗаключенBetween(DateTime? fromDate, DateTime? toDate)
        {
            ЗаключенКонтракт = true;
            ЗаключенСДаты = fromDate;
            ЗаключенПоДату = toDate;
            return this;
        }

        public bool? Отменена { get; set; }

        public string НомерКонтракта { get; set; }
        public string ВнутреннийНомерКонтракта { get; set; }

        public string ИННПоставщика { get; set; }

        public РезультатПроведения? РезультатПроведения { get; set; }

        public bool? СНеопубликованнымиИсполнениями { get; set; }

        public ЗакупкаGetAllFilter ShallowClone()
        {
            // MemberwiseClone copies field values, so the clone and the original share the same
            // ЗакупкаIds list.
            return (ЗакупкаGetAllFilter)MemberwiseClone();
        }
    }
}
