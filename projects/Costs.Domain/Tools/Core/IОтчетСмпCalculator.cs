/*
 * Lists the per-indicator totals, the total annual purchase volume and the year that profiles need
 * to compute SMP shares and fill the report.
 */
namespace Costs.Tools.Core
{
    public interface IОтчетСмпCalculator
    {
        decimal СГОЗ();

        decimal ОбъемЗакупокДляОбороныСтраны();
        decimal ОбъемУслугПоПредоставлениюКредитов();
        decimal ОбъемЗакупокУЕдинственногоПоставщика();
        decimal ОбъемРаботВОбластиИспользованияАтомнойЭнергии();

        decimal ОбъемЗакупокЗакрытымСпособом();
        decimal ОбъемЗакупокЛпИМедизделия();
        decimal ОбъемРаботПоОсуществлениюКосмическойДеятельности();
        decimal ОбъемЗакупокНаркотическиеВещества();
        decimal ОбъемЗакупокЛп();
        decimal ОбъемЗакупокМедизделия();
        decimal ОбъемЗакупокУСМП();
        decimal ОбъемЗакупокСПривлечениемСМП();

        decimal НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись();

        /// <summary>
        /// Profiles compare it with 2022 to choose the required SMP share, 25% from 2022 on and 15%
        /// before.
        /// </summary>
        int Год { get; }
    }
}
