/*
 * Extension methods on ЗакупкиCalculator that count bids priced at or below 75% of the planned
 * НМЦК and pick the procurements a report row draws on. Each method works on the procurements the
 * calculator already holds, so the caller must narrow the calculator to the wanted set first.
 */
using System.Linq;

using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Caculators;

using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Отчеты
{
    static class ЗакупкиCalculatorExtension
    {
        /// <summary>
        /// The threshold is 0.75 of each procurement's own НМЦК: an НМЦК of 1 000 000 gives 750
        /// 000. КоличествоЗаявок is summed over matching entries, so an empty calculator yields 0.
        /// </summary>
        public static int КоличествоЗаявокСЗаниженнойЦеной(this ЗакупкиCalculator calculator, СтатусЗаявки статусЗаявки)
        {
            return calculator.
                SelectMany(x =>
                    x.ПроведениеЗакупки.GetЗаявки()
                                        .СоСтатусом(статусЗаявки)
                                        .ССуммойЗаявкиНеБольшеЧем(0.75m * x.ПланированиеЗакупки.CalculateНМЦК())
                                        ).Sum(x => x.КоличествоЗаявок);
        }

        /// <summary>
        /// This overload counts the same way but skips the status filter.
        /// </summary>
        public static int КоличествоЗаявокСЗаниженнойЦеной(this ЗакупкиCalculator calculator)
        {
            return calculator.
            SelectMany(x =>
                x.ПроведениеЗакупки.GetЗаявки()
                                   .ССуммойЗаявкиНеБольшеЧем(0.75m * x.ПланированиеЗакупки.CalculateНМЦК())
                                   ).Sum(x => x.КоличествоЗаявок);
        }

        /// <summary>
        /// Both parts of the Join come from the same pool filtered by способРазмещения, so the
        /// result combines two subsets of that one filtered set.
        /// </summary>
        public static ЗакупкиCalculator ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(this ЗакупкиCalculator calculator, IItemFilter<Закупка> способРазмещения)
        {
            ЗакупкиCalculator all = calculator.Filter(способРазмещения);

            return all.ПроведеныВОтчетномПериоде.Filter(x => x.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен)
                    .Join(all.КонтрактЗаключенВОтчетномПериоде);
        }
    }
}
