/*
 * Extends ЗакупкаDtoFilter with payment-year, cancellation, contract-number, supplier INN, result
 * and unpublished-performance criteria.
 */
#region

using System;
using Costs.Domain.Закупки;

#endregion

namespace Costs.Domain
{
  public class ЗакупкаGetAllFilter : ЗакупкаDtoFilter
  {
    public int? ОплатаВГоду { get; set; }
    public bool? Отменена { get; set; }
    public string НомерКонтракта { get; set; }
    public string ВнутреннийНомерКонтракта { get; set; }
    public string ИННПоставщика { get; set; }
    public РезультатПроведения? РезультатПроведения { get; set; }
    public bool? СНеопубликованнымиИсполнениями { get; set; }

    /// <summary>
    /// Empty is one shared instance, and КонтрактЗаключенBetween changes whatever instance it is
    /// called on. ShallowClone gives a separate object to change.
    /// </summary>
    public static ЗакупкаGetAllFilter Empty { get; } = new ЗакупкаGetAllFilter();

    public ЗакупкаGetAllFilter КонтрактЗаключенBetween(DateTime? fromDate, DateTime? toDate)
    {
      ЗаключенКонтракт = true;
      ЗаключенСДаты = fromDate;
      ЗаключенПоДату = toDate;
      return this;
    }

    public ЗакупкаGetAllFilter ShallowClone()
    {
      // MemberwiseClone copies field values only, so ЗакупкаIds stays the same list object in both
      // copies.
      return (ЗакупкаGetAllFilter)MemberwiseClone();
    }
  }
}
