/*
 * Holds the sheet-wide values that the report builder fills once and attaches as the sheet's
 * global data: the date, purchase name, characteristics, price header, total НМЦК and methodology
 * note.
 */
namespace Costs.Presentation.Forms.НМЦК.АнализРынка.Reporting
{
    public class ОбоснованиеНМЦКАнализРынкаGlobalDataSource
    {
        public string Дата { get; set; }
        public string НазваниеЗакупки { get; set; }
        public string ХарактеристикиОбъектовЗакупки { get; set; }
        public string СредняяЦенаЗаголовок { get; set; }
        public decimal НМЦКЗакупки { get; set; }
        public string РасчетВыполненВСоответствииСРекомендациями { get; set; }
    }
}
