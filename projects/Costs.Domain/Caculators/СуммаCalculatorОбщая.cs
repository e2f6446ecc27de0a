/*
 * Totals money figures over lists of contracts and purchases without any funding-source filter:
 * each method sums one amount that every Контракт or Закупка computes for itself. An empty list
 * gives 0. Only the yearly figure based on actual payments needs ВидРасходаService, which it hands
 * to a new ФинансовыеИтогиCalculator for each purchase.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Domain.Caculators
{
    public class СуммаCalculatorОбщая : IСуммаCalculator
    {
        private readonly ВидРасходаService _видРасходаService;

        public СуммаCalculatorОбщая(ВидРасходаService видРасходаService)
        {
            _видРасходаService = видРасходаService;
        }

        /// <summary>
        /// Sums starting contract amounts, as opposed to GetСуммаКонтракта in СуммаКонтрактов.
        /// </summary>
        public decimal НачальнаяСуммаДоговора(List<Контракт> контракты)
            => контракты.Sum(x => x.GetНачальнаяСуммаКонтракта());

        public decimal СуммаРасторжения(List<Контракт> контракты)
            => контракты.Sum(x => x.GetНеоплаченнаяСумма());

        public decimal НачальнаяСуммаЗакупки(List<Закупка> закупки) =>
            закупки.Sum(x => x.ПланированиеЗакупки.CalculateНМЦК());

        /// <summary>
        /// Each contract computes its own change for год up to and including quarter
        /// включительноПоКвартал; сНачалаГода is passed through unchanged.
        /// </summary>
        public decimal СуммаИзмененияСтоимостиЗаПериод(List<Контракт> контракты, int год, int включительноПоКвартал, bool сНачалаГода)
            => контракты.Sum(x => x.СуммаИзмененияСтоимостиЗаПериод(год, включительноПоКвартал, сНачалаГода));

        public decimal СуммаКонтрактов(List<Контракт> контракты)
            => контракты.Sum(x => x.GetСуммаКонтракта());

        public decimal ЗапланированоВыплатитьСУчетомФактаВГодуПоКонтрактам(List<Закупка> закупки, int год) =>
            закупки
                .Sum(x => GetЗапланированоВыплатитьПоКонтрактуСУчетомФактаВГоду(x, год));

        /// <summary>
        /// Keeps only итоги whose Период falls in год; a purchase with none in that year adds 0.
        /// </summary>
        private decimal GetЗапланированоВыплатитьПоКонтрактуСУчетомФактаВГоду(Закупка закупка, int год) =>
            new ФинансовыеИтогиCalculator(закупка, _видРасходаService)
                .GetФинансовыеИтогиПоФактическойОплате()
                .Where(y => y.Период.Year == год)
                .Sum(y => y.ЗапланированоОплатитьПоЗаключеннымКонтрактамСУчетомФакта);

        /// <summary>
        /// Same per-purchase CalculateНМЦК total as НачальнаяСуммаЗакупки.
        /// </summary>
        public decimal СуммаЗакупок(List<Закупка> закупки) =>
            закупки.Sum(x => x.ПланированиеЗакупки.CalculateНМЦК());

        /// <summary>
        /// Each purchase computes its own planned amount for год.
        /// </summary>
        public decimal ЗапланированоВыплатитьВГодуПоЗакупкам(List<Закупка> закупки, int год) =>
            закупки
                .Sum(x => x.GetЗапланированоВыплатитьСУчетомКонтрактаВГоду(год));
    }
}
