/*
 * One row of the deliveries-and-payments analytics, with ТипДокумента marking it as a Поставка or
 * an Оплата. It carries the document number and date, contract and ИКЗ fields, and a nullable
 * delivered or paid sum.
 */
#region

using System;

#endregion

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
