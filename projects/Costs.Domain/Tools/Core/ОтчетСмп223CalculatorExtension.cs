using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Clr.Collections;

namespace Costs.Tools.Core
{
    /// <summary>
    /// Класс Экстеншн которые позволяют получить данные печатной формы отчета по СМСП(согласно ПП 715, ред 341 от 29.12.2021) в расчете 
    /// "Стоимость закупок окружающей среды"
    /// </summary>
    public static class ОтчетСмп223CalculatorExtension
    {
        /// <summary>
        /// 2.1.1.1.1. Объем закупок у субъектов малого предпринимательства, социально ориентированных некоммерческих организаци
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ОбъемЗакупокУСМСП(this IОтчетСмп223Calculator self)
        {
            // Sum of the four SME categories; for example 100 + 50 + 30 + 20 gives 170.
            return self.ОбъемДоговоровСмспБезОграничений() +
                   self.ОбъемДоговоровСмспТолькоСмсп() +
                   self.ОбъемДоговоровСмспСТребованиемСубподряда() +
                   self.ОбъемДоговоровСмспПункт27Свыше400();
        }

        /// <summary>
        /// 2.1.1.1.1. Доля закупок у субъектов малого предпринимательства, социально ориентированных некоммерческих организаций
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ПроцентОбъемаЗакупокУСМСП(this IОтчетСмп223Calculator self)
        {
            var объемВсехЗакупок = self.ОбъемВсехЗакупок();

            // With no purchases at all the share is 0 instead of a division by zero.
            if (объемВсехЗакупок == 0)
            {
                return 0;
            }

            // Division comes before multiplying by 100; for example 170 / 1000 * 100 = 17.
            return ОбъемЗакупокУСМСП(self) / объемВсехЗакупок * 100;
        }

        /// <summary>
        /// 2.1.1.1.1.1. Объем закупок у субъектов малого предпринимательства
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ОбъемЗакупокУСМСПСредиСМСП(this IОтчетСмп223Calculator self)
        {
            // Only the category restricted to SMEs; it is a part of ОбъемЗакупокУСМСП, so its
            // share can never exceed that share.
            return self.ОбъемДоговоровСмспТолькоСмсп();
        }

        /// <summary>
        /// 2.1.1.1.1.1. Доля закупок у субъектов малого предпринимательства
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ПроцентОбъемаЗакупокУСМСПСредиСМСП(this IОтчетСмп223Calculator self)
        {
            var объемВсехЗакупок = self.ОбъемВсехЗакупок();

            if (объемВсехЗакупок == 0)
            {
                return 0;
            }

            return ОбъемЗакупокУСМСПСредиСМСП(self) / объемВсехЗакупок * 100;
        }

        /// <summary>
        /// 2.1.2.1.1 Объем закупок у микропредприятий (включая закупки у социально ориентированных некоммерческих организаций)
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ОбъемЗакупокУСМСПМикро(this IОтчетСмп223Calculator self)
        {
            // The same four-part sum as for SMEs, taken over the micro-enterprise indicators.
            return self.ОбъемДоговоровМикроБезОграничений() +
                   self.ОбъемДоговоровМикроТолькоСмсп() +
                   self.ОбъемДоговоровМикроСТребованиемСубподряда() +
                   self.ОбъемДоговоровМикроПункт27Свыше400();
        }

        /// <summary>
        /// 2.1.2.1.1 Доля закупок у микропредприятий (включая закупки у социально ориентированных некоммерческих организаций)
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ПроцентОбъемаЗакупокУСМСПМикро(this IОтчетСмп223Calculator self)
        {
            var объемВсехЗакупок = self.ОбъемВсехЗакупок();

            if (объемВсехЗакупок == 0)
            {
                return 0;
            }

            return ОбъемЗакупокУСМСПМикро(self) / объемВсехЗакупок * 100;
        }

        /// <summary>
        /// 2.1.2.1.1.1.1 Объем закупок у микропредприятий
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ОбъемЗакупокМикроСредиСМСП(this IОтчетСмп223Calculator self)
        {
            // Reads through ОбъемДоговоровМикроТолькоСмсп, which maps to the
            // ДоговорыМикроТолькоМикро indicator.
            return self.ОбъемДоговоровМикроТолькоСмсп();
        }

        /// <summary>
        /// 2.1.2.1.1.1.1 Доля закупок у микропредприятий
        /// </summary>
        /// <remarks>
        ///     Расчет "Стоимость закупок окружающей среды"
        /// </remarks>
        public static decimal ПроцентОбъемаЗакупокМикроСредиСМСП(this IОтчетСмп223Calculator self)
        {
            // All share methods divide by total purchases, not by the SME volume, so the shares
            // are of the same base and comparable.
            var объемВсехЗакупок = self.ОбъемВсехЗакупок();

            if (объемВсехЗакупок == 0)
            {
                return 0;
            }

            return ОбъемЗакупокМикроСредиСМСП(self) / объемВсехЗакупок * 100;
        }
    }
}
