using Mirivex.Clr;
using static Costs.Tools.Core.ПоказательОтчетаСМП;

namespace Costs.Tools.Core
{
    public static class ОтчетСмпCalculatorExtension
    {
        /// <summary>
        /// Сумма: Объем закупок у СМП + Объем закупок с привлечением СМП
        /// </summary>
        public static decimal ОбъемЗакупокУСМП(this IОтчетСмпCalculator self) =>
            self.ОбъемЗакупокУСМП() + self.ОбъемЗакупокСПривлечениемСМП();

        /// <summary>
        /// The procedures that did not take place at all are the only kind included here.
        /// </summary>
        public static decimal НМЦКНесостоявшихсяЗакупокСМП(this IОтчетСмпCalculator self) =>
            self.НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись();
    }
}
