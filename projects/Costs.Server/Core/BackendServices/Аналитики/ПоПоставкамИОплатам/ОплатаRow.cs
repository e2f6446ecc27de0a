/*
 * Dapper target for one row of the sqlОплаты query in DbQuerier. Each property name equals a
 * column alias there, and a mismatch leaves the property at its default. ResultComposer uses
 * ЗакупкаId to find stages and ОплатаId to find linked ПоставкаId values.
 */
using System;

namespace Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам
{
    class ОплатаRow
    {
        public int ОплатаId { get; set; }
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
        public decimal? ОплаченоНаСумму { get; set; }
        public DateTime? ЭтапStartDate { get; set; }
        public DateTime? ЭтапEndDate { get; set; }
        public long? ЭтапSID { get; set; }
    }
}
