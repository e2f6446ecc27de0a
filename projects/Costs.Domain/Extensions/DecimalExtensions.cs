using System;

namespace Costs.Domain.Extensions
{
    /// <summary>
    /// Методы для работы с decimal
    /// </summary>
    public static class DecimalExtensions
    {
        /// <summary>
        /// Число больше определённого значения
        /// </summary>
        /// <param name="number">Число</param>
        /// <param name="value">Значение</param>
        /// <returns>
        /// false - число null или не удовлетворяет условию
        /// true - число удовлетворяет условию
        /// </returns>
        public static bool MoreThan(this decimal? number, int value)
        {
            if (!number.HasValue)
                return false;

            // The int is widened to decimal before the comparison.
            return number > value;
        }

        public static decimal? FromThousands(this decimal? number)
        {
            const int delenie = 1000;
            // Lifted operator: null stays null. For example, 1.5 becomes 1500.
            return number * delenie;
        }

        public static decimal? ToThousands(this decimal? number)
        {
            const int delenie = 1000;
            // For example, 2500 becomes 2.5. Null stays null.
            return number / delenie;
        }

        public static decimal Truncate(this decimal number, int precision)
        {
            // Computed as a double and then cast. A precision large enough to overflow decimal
            // throws.
            var power = (decimal) Math.Pow(10, precision);

            // Truncates toward zero. For example, 1.239 at precision 2 gives 1.23, and -1.239
            // gives -1.23.
            return Math.Truncate(power * number) / power;
        }
    }
}
