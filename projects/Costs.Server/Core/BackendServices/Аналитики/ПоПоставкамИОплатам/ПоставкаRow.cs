/*
 * Dapper target for one grouped row of the sqlПоставки query, with names mirroring its aliases.
 * ПоставленоНаСумму is null when a document has no objempostavlennogotovara rows. ResultComposer
 * keys these rows by ПоставкаId and sorts linked ones by ДатаДокумента, НомерДокумента and
 * ПоставкаId.
 */
using System;

namespace Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам
{
    class ПоставкаRow
    {
        public int ПоставкаId { get; set; }
        public int ЗакупкаId { get; set; }
        public int ЗаказчикId { get; set; }
        public string НомерДоговора { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public string ИКЗДляПрямогоДоговора { get; set; }
        public string ИКЗИзвещения { get; set; }
        public int? ИИId { get; set; }
        public string НомерДокумента { get; set; }
        public DateTime ДатаДокумента { get; set; }
        public decimal? ПоставленоНаСумму { get; set; }
        public DateTime? ЭтапStartDate { get; set; }
        public DateTime? ЭтапEndDate { get; set; }
        public long? ЭтапSID { get; set; }
    }
}
