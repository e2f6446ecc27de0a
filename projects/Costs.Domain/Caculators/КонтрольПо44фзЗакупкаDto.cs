/*
 * Carries one purchase's control figures as settable properties. The planned payments from the
 * notice and from the contract sit beside the amount actually paid, along with the method, dates,
 * registry number, outcome and supplier status. The nullable properties may be left unset.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using System;

namespace Costs.Domain.Caculators
{
    public class КонтрольПо44фзЗакупкаDto
    {
        public int Id { get; set; }
        public string Название { get; set; }
        public decimal ПланОплаты_Извещение { get; set; }
        public decimal ПланОплаты_Контракт { get; set; }
        public decimal ФактическиОплачено { get; set; }

        public СпособЗакупки СпособЗакупки { get; set; }
        public DateTime? ДатаПубликации { get; set; }
        public DateTime? ДатаЗаключения { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public РезультатПроведения? РезультатПроведения { get; set; }

        public СтатусПоставщика? СтатусПоставщика { get; set; }
    }
}
