/*
 * Holds purchase query criteria as public mutable fields; ЗакупкаGetAllFilter derives from it and
 * adds more criteria.
 */
using System;
using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;

// ReSharper disable InconsistentNaming

namespace Costs.Domain
{
    public class ЗакупкаDtoFilter
    {
        /// <summary>
        /// Every criterion starts as null, except ПрименятьФильтр, which starts as true.
        /// </summary>
        public List<int> ЗакупкаIds;
        public int? ЗаказчикId;
        public bool? ЗаключенКонтракт;
        public bool? ЗапросЦен;

        /// <summary>
        /// Отменена
        /// </summary>
        public bool? ЗакупкаОтменена;

        /// <summary>
        /// Указан результат проведения
        /// </summary>
        public bool? УказанРезультатПроведения;

        public bool? ЗакрытНаЕИС;
        public bool? ЕстьИзвещение;
        public Закон? Закон;
        public int? ПубликацияВГоду;

        public DateTime? ЗаключенСДаты;
        public DateTime? ЗаключенПоДату;

        public bool? ИсполнениеЗавершено;

        public bool? ПрямойДоговорИМалыйОбъемПо223ФЗ;

        public int? ГодАктивности;

        public bool ПрименятьФильтр = true;
    }
}
