/*
 * Computes the same totals as the general calculator, limited to the funding sources in
 * _ограниченияПоИсточнику. Figures that carry a source on each payment plan or итог are filtered
 * directly. Contract-level figures without a source are scaled by the share of the contract's
 * payment plans in the listed sources, which GetСуммаОбщая, GetСуммаПоИсточнику and
 * GetКоэффициентПропорциональности work out. The yearly methods build financial calculators per
 * purchase, then filter by year and source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Domain.Caculators
{
    public class СуммаCalculatorПоИсточникам : IСуммаCalculator
    {
        /// <summary>
        /// Matched with List.Contains, so membership uses ИсточникФинансирования equality; an empty
        /// list makes every total 0.
        /// </summary>
        private readonly List<ИсточникФинансирования> _ограниченияПоИсточнику;
        private readonly ВидРасходаService _видРасходаService;

        public СуммаCalculatorПоИсточникам(List<ИсточникФинансирования> ограниченияПоИсточнику, ВидРасходаService видРасходаService)
        {
            _ограниченияПоИсточнику = ограниченияПоИсточнику;
            // A null service throws at once; the source list is stored as given.
            _видРасходаService = видРасходаService ?? throw new ArgumentNullException(nameof(видРасходаService));
        }

        /// <summary>
        /// Example: plans total 1000, of which 600 are in listed sources; a starting amount of 1500
        /// contributes 1500 × 600 / 1000 = 900.
        /// </summary>
        public decimal НачальнаяСуммаДоговора(List<Контракт> контракты)
            => контракты
                .Sum(контракт => контракт.GetНачальнаяСуммаКонтракта() * GetКоэффициентПропорциональности(GetСуммаПоИсточнику(контракт), контракт));

        /// <summary>
        /// The roles swap here: source sum × unpaid / total, e.g. 600 × 250 / 1000 = 150 for an
        /// unpaid 250 on a 1000 contract.
        /// </summary>
        public decimal СуммаРасторжения(List<Контракт> контракты)
            => контракты
                .Sum(контракт => GetСуммаПоИсточнику(контракт) * GetКоэффициентПропорциональности(контракт.GetНеоплаченнаяСумма(), контракт));

        /// <summary>
        /// Scales each contract's change for the period by the same listed-source share, e.g. a
        /// change of 200 with share 0.6 adds 120.
        /// </summary>
        public decimal СуммаИзмененияСтоимостиЗаПериод(List<Контракт> контракты, int год, int включительноПоКвартал, bool сНачалаГода)
            => контракты
                .Sum(контракт => контракт.СуммаИзмененияСтоимостиЗаПериод(год, включительноПоКвартал, сНачалаГода) * GetКоэффициентПропорциональности(GetСуммаПоИсточнику(контракт), контракт));

        [Obsolete("Генерирует фиктивную оплату")]
        public decimal СуммаКонтрактов(List<Контракт> контракты)
            => контракты
                .SelectMany(x => x.GetПланыОплаты())
                .Where(x => _ограниченияПоИсточнику.Contains(x.ИсточникФинансирования))
                .Sum(x => x.ОбщаяСумма);

        /// <summary>
        /// ToList materialises every purchase's итоги before they are filtered by source and year.
        /// </summary>
        public decimal ЗапланированоВыплатитьСУчетомФактаВГодуПоКонтрактам(List<Закупки.Закупка> закупки, int год)
            => закупки
                .SelectMany(x => new ФинансовыеИтогиCalculator(x, _видРасходаService).GetФинансовыеИтогиПоФактическойОплате())
                .ToList()
                .Where(x => _ограниченияПоИсточнику.Contains(x.ИсточникФинансирования) && x.Период.Year == год)
                .Sum(x => x.ЗапланированоОплатитьПоЗаключеннымКонтрактамСУчетомФакта);

        public decimal СуммаЗакупок(List<Закупки.Закупка> закупки)
            => закупки
                .SelectMany(x => x.GetПланыОплаты())
                .Where(x => _ограниченияПоИсточнику.Contains(x.ИсточникФинансирования))
                .Sum(x => x.ОбщаяСумма);

        /// <summary>
        /// Filters the indicators first by the year of Период, then by source; both are read from
        /// ФинансовоеИзмерение.
        /// </summary>
        public decimal ЗапланированоВыплатитьВГодуПоЗакупкам(List<Закупки.Закупка> закупки, int год)
            => закупки
                .SelectMany(x => ФинансовыеПоказателиCalculator.ПоФактическойОплате(x).GetПоказателиПланаОплатЗакупкиСЗаменойНаПланОплатКонтракта())
                .Where(y => y.ФинансовоеИзмерение.Период.Year == год)
                .Where(z => _ограниченияПоИсточнику.Contains(z.ФинансовоеИзмерение.ИсточникФинансирования))
                .Sum(x => x.Сумма);

        /// <summary>
        /// Unlike CalculateНМЦК in the general calculator, this sums only the payment plans of
        /// listed sources.
        /// </summary>
        public decimal НачальнаяСуммаЗакупки(List<Закупки.Закупка> закупки) =>
            закупки
                .SelectMany(x => x.GetПланыОплаты()
                    .Where(y => _ограниченияПоИсточнику.Contains(y.ИсточникФинансирования)))
                .Sum(z => z.ОбщаяСумма);

        private decimal GetСуммаОбщая(Контракт контракт) =>
            контракт.GetПланыОплаты().Sum(x => x.ОбщаяСумма);

        private decimal GetСуммаПоИсточнику(Контракт контракт) =>
            контракт.GetПланыОплаты().Where(x => _ограниченияПоИсточнику.Contains(x.ИсточникФинансирования)).Sum(x => x.ОбщаяСумма);

        /// <summary>
        /// Returns 0 when the contract's plans total 0, so such contracts add nothing rather than
        /// dividing by zero; otherwise сумма 600 over всего 1000 gives 0.6.
        /// </summary>
        private decimal GetКоэффициентПропорциональности(decimal сумма, Контракт контракт)
        {
            var всего = GetСуммаОбщая(контракт);
            return всего == decimal.Zero
                ? decimal.Zero
                : сумма / всего;
        }
    }
}
