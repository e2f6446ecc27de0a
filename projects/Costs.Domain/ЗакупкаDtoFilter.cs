/*
 * Procurement filter held in public fields, almost all nullable, so each criterion can be left
 * unset.
 */
#region

using System;
using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain
{
  public class ЗакупкаDtoFilter
  {
    public List<int> ЗакупкаIds;
    public int? ЗаказчикId;
    public bool? ЗапросЦен;
    public bool? ЗаключенКонтракт;
    public bool? ЗакупкаОтменена;
    public bool? УказанРезультатПроведения;
    public bool? ЗакрытНаЕИС;
    public bool? ЕстьИзвещение;
    public Закон? Закон;
    public int? ПубликацияВГоду;
    public DateTime? ЗаключенСДаты;
    public DateTime? ЗаключенПоДату;
    public bool? ИсполнениеЗавершено;
    public bool? ПрямойДоговорИМалыйОбъемПо223ФЗ;
    public bool? ПрямойДоговорИМалыйОбъемПо223ФЗИлиДнр;
    public int? ГодАктивности;
    public bool? ИсключатьТолькоЗапросЦен;
    /// <summary>
    /// This is the only non-nullable flag, and it starts as true for every new filter.
    /// </summary>
    public bool ПрименятьФильтр = true;
  }
}
