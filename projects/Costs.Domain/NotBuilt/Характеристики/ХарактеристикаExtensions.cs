/*
 * Checks and formats the characteristic values of a purchase item (ХарактеристикаОбъектаЗакупки).
 * The fill-in instruction is checked against the value type and the number of values. Values are
 * joined into "; "-separated text, with or without units. Helpers report whether any value uses a
 * range and whether the collection matching the characteristic's type holds any values. Validate
 * and ToString on the entity call these helpers.
 */
using System.Linq;
using Costs.Domain.Features;
using Costs.Domain.ХарактеристикиЭкспорт;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Характеристики
{
    public static class ХарактеристикаExtensions
    {
        /// <summary>
        /// Allowed instructions depend on the type and the value count, with the range case checked
        /// first, and the ranges are compared in the declared order of ИнструкцияХарактеристики.
        /// For quantitative values with any range, it must not come after ЗначениеВРамкахДиапазона,
        /// or must be НеИзменяется. For one quantitative value it must be НеИзменяется, and for
        /// several it must fall between КонкретноеЗначение and НеИзменяется. For one qualitative
        /// value it must be КонкретноеЗначение or НеИзменяется, and for several it must fall
        /// between КонкретноеЗначение and ПоВыборуПоЛимитам. No values, or any other type, counts
        /// as valid.
        /// </summary>
        public static bool ИнструкцияIsValid(this ХарактеристикаОбъектаЗакупки характеристика)
        {
            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                // A range wins over the value count, so a single quantitative value given as a
                // range is judged by this branch.
                if (характеристика.СДиапазоном())
                {
                    return характеристика.Инструкция != null &&
                           (характеристика.Инструкция <= ИнструкцияХарактеристики.ЗначениеВРамкахДиапазона
                            || характеристика.Инструкция == ИнструкцияХарактеристики.НеИзменяется);
                }
                else if (характеристика.КоличественныеЗначения.Count == 1)
                {
                    return характеристика.Инструкция != null && характеристика.Инструкция == ИнструкцияХарактеристики.НеИзменяется;
                }
                else if (характеристика.КоличественныеЗначения.Count > 1)
                {
                    return характеристика.Инструкция != null &&
                           (характеристика.Инструкция >= ИнструкцияХарактеристики.КонкретноеЗначение
                            && характеристика.Инструкция <= ИнструкцияХарактеристики.НеИзменяется);
                }
            }
            else if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
            {
                if (характеристика.КачественныеЗначения.Count == 1)
                {
                    return характеристика.Инструкция != null &&
                           (характеристика.Инструкция == ИнструкцияХарактеристики.КонкретноеЗначение
                            || характеристика.Инструкция == ИнструкцияХарактеристики.НеИзменяется);
                }
                else if (характеристика.КачественныеЗначения.Count > 1)
                {
                    return характеристика.Инструкция != null &&
                           (характеристика.Инструкция >= ИнструкцияХарактеристики.КонкретноеЗначение)
                           && (характеристика.Инструкция <= ИнструкцияХарактеристики.ПоВыборуПоЛимитам);
                }
            }

            return true;
        }

        /// <summary>
        /// Joins the values with "; " using each value's ToString. Example: two qualitative values
        /// "red" and "blue" give "red; blue". Any type other than quantitative falls to the
        /// qualitative branch.
        /// </summary>
        public static string GetЗначенияText(this ХарактеристикаОбъектаЗакупки характеристика)
        {
            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                // The Cast to object makes string.Join use the object overload, which calls
                // ToString on each quantitative value.
                return string.Join("; ", характеристика.КоличественныеЗначения.Maybe().Cast<object>());
            }
            else
            {
                return string.Join("; ", характеристика.КачественныеЗначения.Maybe());
            }
        }

        /// <summary>
        /// Same as GetЗначенияText, except that quantitative values go through their own
        /// GetЗначенияTextБезЕдизм to drop the units. Qualitative values are joined unchanged.
        /// </summary>
        public static string GetЗначенияTextБезЕдизм(this ХарактеристикаОбъектаЗакупки характеристика)
        {
            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
            {
                return string.Join("; ", характеристика.КоличественныеЗначения.Maybe().Select(c => c.GetЗначенияTextБезЕдизм()));
            }
            else
            {
                return string.Join("; ", характеристика.КачественныеЗначения.Maybe());
            }
        }

        /// <summary>
        /// True when at least one quantitative value is marked as a range.
        /// </summary>
        public static bool СДиапазоном(this ХарактеристикаОбъектаЗакупки характеристика)
        {
            return характеристика.КоличественныеЗначения.Any(x => x.УказанДиапазон);
        }

        /// <summary>
        /// Looks only at the collection that matches Тип, so values stored in the other collection
        /// do not count.
        /// </summary>
        public static bool ЕстьЗначенияХарактеристик(this ХарактеристикаОбъектаЗакупки характеристика)
        {
            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная && характеристика.КачественныеЗначения.Any())
            {
                return true;
            }
            if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная && характеристика.КоличественныеЗначения.Any())
            {
                return true;
            }
            return false;
        }
    }
}
