/*
 * Holds five extra purchase volumes for the 223 report as decimals that cannot change after
 * construction, because every setter is private. The calculator's ExtraParams property falls back
 * to the parameterless constructor, which sets all five to zero.
 */
namespace Costs.Server.ОтчетыСмп
{
    public class СМП223DataCalculatorExtraParams
    {
        public decimal ОбъемЗакупокДляОбороныСтраны { get; private set; }

        public decimal ОбъемУслугПоПредоставлениюКредитов { get; private set; }

        public decimal ОбъемРаботВОбластиИспользованияАтомнойЭнергии { get; private set; }

        public decimal ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС { get; private set; }

        public decimal ОбъемЗакупокУЕППоПунктамВыгружаемымНаООС { get; private set; }

        /// <summary>
        /// Chains to the full constructor so the zero defaults are set in one place.
        /// </summary>
        public СМП223DataCalculatorExtraParams() :
            this(0, 0, 0, 0, 0)
        {
        }

        public СМП223DataCalculatorExtraParams(decimal объемЗакупокДляОбороныСтраны, decimal объемУслугПоПредоставлениюКредитов, decimal объемРаботВОбластиИспользованияАтомнойЭнергии, 
            decimal объемЗакупокУЕППоПунктамНевыгружаемымНаООС, decimal объемЗакупокУЕППоПунктамВыгружаемымНаООС)
        {
            // Each argument is stored as given with no range check, so negative or zero volumes
            // are kept unchanged.
            ОбъемЗакупокДляОбороныСтраны = объемЗакупокДляОбороныСтраны;
            ОбъемУслугПоПредоставлениюКредитов = объемУслугПоПредоставлениюКредитов;
            ОбъемРаботВОбластиИспользованияАтомнойЭнергии = объемРаботВОбластиИспользованияАтомнойЭнергии;
            ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС = объемЗакупокУЕППоПунктамНевыгружаемымНаООС;
            ОбъемЗакупокУЕППоПунктамВыгружаемымНаООС = объемЗакупокУЕППоПунктамВыгружаемымНаООС;
        }
    }
}
