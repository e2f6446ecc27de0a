/*
 * Flat row for delivery-and-payment analytics that links a Поставка or Оплата document to its
 * purchase, contract numbers and stage. The two amount fields are nullable, so either one can be
 * absent on a row.
 */
using System;

namespace Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам
{
	public class АналитикаПоПоставкамИОплатамRow
	{
		public enum ТипИсполнительногоДокумента
		{
			Поставка,
			Оплата
		}
		
		public ТипИсполнительногоДокумента ТипДокумента { get; set; }
		
		public int ЗакупкаId { get; set; }
		
		public string НомерДоговора { get; set; }
		
		public string РеестровыйНомерКонтракта { get; set; }

		public DateTime? ДатаЗаключенияКонтракта { get; set; }
		
		public string ИКЗ { get; set; }
		
		public string НомерДокумента { get; set; }

		public DateTime ДатаДокумента { get; set; }
		
		public decimal? ПоставленоНаСумму { get; set; }

		public decimal? ОплаченоНаСумму { get; set; }
		
		public string ОплатаЗаПоставки { get; set; }
		
		public string Этап { get; set; }
	}
}
