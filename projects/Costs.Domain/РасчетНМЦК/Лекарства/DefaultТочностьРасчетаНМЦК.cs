using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    /// <summary>
    ///     Для посчета средней цены берем все контракты, где цена 
    ///     полностью совпадает по количеству знаков после запятой
    ///     с этой. Например, если цена равна 1250.45 это свойство будет 2
    /// </summary>
    public class DefaultТочностьРасчетаНМЦК : IТочностьРасчетаНМЦК
    {
        public DefaultТочностьРасчетаНМЦК(int ЗнаковПослеЗапятойВЦене)
        {
            this.ЗнаковПослеЗапятойВЦене = ЗнаковПослеЗапятойВЦене;
        }

        public int ЗнаковПослеЗапятойВЦене { get; set; }
    }

    /// <summary>
    /// The cache is a plain static Dictionary with no lock, so concurrent first calls can race.
    /// </summary>
    public static class IТочностьРасчетаНМЦКExtension
    {
        public static string GetFormatPlaceholder(this IТочностьРасчетаНМЦК точность)
        {
            if (_cache.TryGetValue(точность.ЗнаковПослеЗапятойВЦене, out var value))
            {
                return value;
            }
            else
            {
                var value_ = GetFormatPlaceholder_(точность.ЗнаковПослеЗапятойВЦене, 0);
                _cache[точность.ЗнаковПослеЗапятойВЦене] = value_;
                return value_;
            }
        }

        /// <summary>
        /// Даст строку формата для записи десятичного числа до нужного количества
        /// знаков после запятой
        /// Пример: "{0:#,0.00#}"
        /// </summary>
        /// <param name="знаковПослеЗапятойВЦене"></param>
        /// <returns></returns>
        private static string GetFormatPlaceholder_(int знаковПослеЗапятойВЦене, int place)
        {
            // At least two decimal places are always shown, and further places appear only when
            // they are not zero. For precision 4 this gives "{0:#,0.00##}", and for 0 or 1 it
            // gives "{0:#,0.00}".
            return new StringBuilder()
                .Append($"{{{place}:#,0.00")
                .Append('#', Math.Max(0, знаковПослеЗапятойВЦене - 2))
                .Append('}')
                .ToString();
        }

        private static Dictionary<int, string> _cache = new Dictionary<int, string>();
    }
}
