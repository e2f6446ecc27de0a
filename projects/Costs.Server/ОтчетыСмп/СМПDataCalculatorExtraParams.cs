/*
 * Holds six decimal volumes passed as extra parameters to the СМП report calculator. Each is set
 * once by a constructor and is read-only afterwards.
 */
namespace Costs.Server.ОтчетыСмп
{
    // Доп параметры калькулятора отчёта по СМП
    public class СМПDataCalculatorExtraParams
    {
        public decimal ОбъемЗакупокДляОбороныСтраны { get; private set; }
        public decimal ОбъемУслугПоПредоставлениюКредитов { get; private set; }
        public decimal ОбъемРаботВОбластиИспользованияАтомнойЭнергии { get; private set; }
        public decimal ОбъемРаботПоОсуществлениюКосмическойДеятельности { get; private set; }
        public decimal ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС { get; private set; }
        public decimal ОбъемЗакупокУЕППоПунктамВыгружаемымНаООС { get; private set; }

        /// <summary>
        /// The default instance, with all six volumes zero, for callers that have none of these
        /// amounts.
        /// </summary>
        public СМПDataCalculatorExtraParams() :
            this(decimal.Zero,
                 decimal.Zero,
                 decimal.Zero,
                 decimal.Zero,
                 decimal.Zero,
                 decimal.Zero)
        { }

        /// <summary>
        /// All six parameters are decimals taken by position, so swapped arguments still compile.
        /// Each is assigned to the property with the matching name, in declaration order.
        /// </summary>
        public СМПDataCalculatorExtraParams(decimal объемЗакупокДляОбороныСтраны,
                                            decimal объемУслугПоПредоставлениюКредитов,
                                            decimal объемРаботВОбластиИспользованияАтомнойЭнергии,
                                            decimal объемРаботПоОсуществлениюКосмическойДеятельности,
                                            decimal объемЗакупокУЕППоПунктамНевыгружаемымНаООС,
                                            decimal объемЗакупокУЕППоПунктамВыгружаемымНаООС)
        {
            ОбъемЗакупокДляОбороныСтраны = объемЗакупокДляОбороныСтраны;
            ОбъемУслугПоПредоставлениюКредитов = объемУслугПоПредоставлениюКредитов;
            ОбъемРаботВОбластиИспользованияАтомнойЭнергии = объемРаботВОбластиИспользованияАтомнойЭнергии;
            ОбъемРаботПоОсуществлениюКосмическойДеятельности = объемРаботПоОсуществлениюКосмическойДеятельности;
            ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС = объемЗакупокУЕППоПунктамНевыгружаемымНаООС;
            ОбъемЗакупокУЕППоПунктамВыгружаемымНаООС = объемЗакупокУЕППоПунктамВыгружаемымНаООС;
        }
    }
}
