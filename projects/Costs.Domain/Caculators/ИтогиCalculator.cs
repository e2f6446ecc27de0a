/*
 * Builds report totals (counts and sums) over a set of purchases for a reporting period defined by
 * a year, a quarter and a from-start-of-year flag. Each public query starts from the calculator
 * itself via Закупки and narrows it with a fluent chain of inherited filters, then either counts
 * or sums the result. Monetary results are mostly divided by 1000 to give thousands. The filter
 * methods return a new calculator over a lazily filtered purchase sequence, so callers can narrow
 * by law or funding source before running any query. Sum variants that split by payment period
 * delegate the actual money arithmetic to the injected суммаCalculator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.CompatibilityOkpd2;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using ИсточникФинансирования = Costs.Domain.ИсточникФинансирования;

namespace Costs.Domain.Caculators
{
    public class ИтогиCalculator : ЗакупкиCalculator
    {
        /// <summary>
        /// Kept so that every calculator produced by ФильтрПоЗаконам or ФильтрПоИсточникам can be
        /// built with the same service.
        /// </summary>
        private readonly ВидРасходаService _видРасходаService;

        public ИтогиCalculator(int год, int включительноПоКвартал, bool сНачалаГода, bool заПолугодие, int полугодие,
            IEnumerable<Закупки.Закупка> закупки, IСуммаCalculator суммаCalculator,
            ВидРасходаService видРасходаService)
            : base(год, включительноПоКвартал, сНачалаГода, заПолугодие, полугодие, закупки, суммаCalculator)
        {
            _видРасходаService = видРасходаService;
        }

        /// <summary>
        /// Convenience constructor that supplies a СуммаCalculatorОбщая built on the same service
        /// as the sum calculator, so sums cover all funding sources.
        /// </summary>
        public ИтогиCalculator(int год, int включительноПоКвартал, bool сНачалаГода, bool заПолугодие, int полугодие,
            IEnumerable<Закупки.Закупка> закупки, ВидРасходаService видРасходаService)
            : this(
                год, включительноПоКвартал, сНачалаГода, заПолугодие, полугодие, закупки, new СуммаCalculatorОбщая(видРасходаService),
                видРасходаService)
        {
        }

        /// <summary>
        /// Exposes this instance as its base type so each query can start a fluent filter chain
        /// from the unfiltered purchase set.
        /// </summary>
        public ЗакупкиCalculator Закупки => this;

        public ИтогиCalculator ФильтрПоЗакону(params Закон[] законы)
        {
            return ФильтрПоЗаконам(законы);
        }

        /// <summary>
        /// The list cast avoids a second copy when a List is passed. The null check on законы runs
        /// first, so the null законыList is never dereferenced. Null or empty input returns this
        /// unchanged rather than an empty result.
        /// </summary>
        public ИтогиCalculator ФильтрПоЗаконам(IEnumerable<Закон> законы)
        {
            var законыList = законы as List<Закон> ?? законы?.ToList();
            if (законы == null || !законыList.Any()) return this;
            // The new instance uses the four-argument-plus-service constructor, so its sum
            // calculator is a fresh СуммаCalculatorОбщая and not the current one; a source filter
            // applied earlier keeps its purchase subset but not its per-source sum calculator.
            // Purchases without СпособЗакупки are dropped whenever any law is requested.
            return new ИтогиCalculator(
                Год, ВключительноПоКвартал, СНачалаГода, ЗаПолугодие, Полугодие,
                закупки.Where(x => x.СпособЗакупки != null && законыList.Contains(x.СпособЗакупки.Закон)),
                _видРасходаService);
        }

        public ИтогиCalculator ФильтрПоИсточнику(params ИсточникФинансирования[] источники)
        {
            return ФильтрПоИсточникам(источники);
        }

        /// <summary>
        /// Same shape as ФильтрПоЗаконам: null or empty input returns this; otherwise a new
        /// calculator gets both the narrowed purchases and a СуммаCalculatorПоИсточникам, so sums
        /// count only the selected sources.
        /// </summary>
        public ИтогиCalculator ФильтрПоИсточникам(IEnumerable<ИсточникФинансирования> источники)
        {
            var источникиФинансирования = источники as List<ИсточникФинансирования> ?? источники?.ToList();
            if (источники == null || источникиФинансирования.Count == 0) return this;
            return new ИтогиCalculator(
                Год, ВключительноПоКвартал, СНачалаГода, ЗаПолугодие, Полугодие,
                закупки.Where(x => ЗакупкаПодходит(x, источникиФинансирования)),
                new СуммаCalculatorПоИсточникам(источникиФинансирования, _видРасходаService),
                _видРасходаService);
        }

        /// <summary>
        /// A purchase matches when it shares at least one funding source with the requested set.
        /// Because &amp;&amp; binds tighter than ||, it also matches when НЕ_УКАЗАН was requested
        /// and it has no sources at all. Example: requested {НЕ_УКАЗАН}, purchase with an empty
        /// source list → true; purchase whose only source is outside the set → false.
        /// </summary>
        private bool ЗакупкаПодходит(Закупки.Закупка закупка,
            ICollection<ИсточникФинансирования> источникиФинансирования)
        {
            if (источникиФинансирования == null || источникиФинансирования.Count == 0) return true;
            var источникиЭтойЗакупки = закупка.GetИсточникФинансированияList().Distinct().ToList();
            return источникиЭтойЗакупки.Intersect(источникиФинансирования).Any()
                   || источникиФинансирования.Contains(ИсточникФинансирования.НЕ_УКАЗАН)
                   && источникиЭтойЗакупки.IsEmpty();
        }


        /// <summary>
        /// Distinct relies on the equality of Заказчик, so the count depends on how that type
        /// compares instances.
        /// </summary>
        public List<Заказчик> Заказчики => закупки.Select(x => x.Заказчик).Distinct().ToList();

        //закупки
        public int GetКоличествоДоговоровЗаключенныхВОтчетномПериоде(IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки сЗакупкой,
            ФильтрПроведенияЗакупки соСтатусомЗакупки,
            ФильтрПоставщиков сПоставщиком)
        {
            // Counts contracts concluded in the period, after narrowing purchases by method,
            // feature and conduct status and the contracts by supplier.
            return Закупки
                .Filter(способРазмещения)
                .ОсобенностьЗакупки(сЗакупкой)
                .СтатусПроведения(соСтатусомЗакупки)
                .Контракты.ЗаключенВОтчетномПериоде
                .Поставщик(сПоставщиком)
                .Count();
        }

        public int GetКоличествоДоговоровРасторгнутыхВ0ВОтчетномПериоде(IItemFilter<Закупки.Закупка> способРазмещения,
            ПричинаРасторжения? причинаРасторжения)
        {
            // Only contracts terminated within the period are considered; a null reason is passed
            // straight to the reason filter.
            return
                Закупки
                    .Filter(способРазмещения)
                    .Контракты.РасторгнутВОтчетномПериоде
                    .ПричинаРасторжения(причинаРасторжения)
                    .РасторгнутВ0
                    .Count();
        }

        /// <summary>
        /// Returns decimal although Count gives an int; the int converts implicitly. Conduct status
        /// is fixed to Все, so only method and feature narrow the purchases.
        /// </summary>
        public decimal GetКоличествоДоговоровНаПоставкуРоссийскихТоваров(IItemFilter<Закупки.Закупка> filter,
            ОсобенностьЗакупки особенностьЗаказа)
        {
            return
                Закупки
                    .Filter(filter)
                    .ОсобенностьЗакупки(особенностьЗаказа)
                    .СтатусПроведения(ФильтрПроведенияЗакупки.Все)
                    .Контракты.ЗаключенВОтчетномПериоде.Where(
                        x => x.GetПроисхождениеПоСпецификациям() == ПроисхождениеТРУ.Российские)
                    .Count();
        }


        /// <summary>
        /// Here the period test applies to when the purchase was conducted, not to when any
        /// contract was concluded.
        /// </summary>
        public int GetКоличествоЗакупокПроведенныхВОтчетномПериоде(IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки видЗаказа,
            ФильтрПроведенияЗакупки соСтатусом)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .ПроведеныВОтчетномПериоде
                    .ОсобенностьЗакупки(видЗаказа)
                    .СтатусПроведения(соСтатусом)
                    .Count();
        }

        /// <summary>
        /// Dividing by 1000 converts to thousands, e.g. a total of 2 500 000 becomes 2500; decimal
        /// division keeps the fraction.
        /// </summary>
        public decimal GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки видЗаказа,
            ФильтрПроведенияЗакупки соСтатусом)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .ПроведеныВОтчетномПериоде
                    .ОсобенностьЗакупки(видЗаказа)
                    .СтатусПроведения(соСтатусом)
                    .Сумма() / 1000;
        }

        /// <summary>
        /// Sums contract value changes made within the period, in thousands.
        /// </summary>
        public decimal GetСуммаИзмененияСтоимостиКонтрактовЗаОтчетныйПериодВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения
        )
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .Контракты.СуммаИзмененийЗаОтчетныйПериод() / 1000;
        }

        /// <summary>
        /// Returns a count of changes, not of contracts, so one contract changed twice contributes
        /// two.
        /// </summary>
        public int GetКоличествоИзмененийСтоимостиКонтрактовЗаОтчетныйПериод(IItemFilter<Закупки.Закупка> способРазмещения)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .Контракты.КоличествоИзмененийЗаОтчетныйПериод;
        }

        /// <summary>
        /// Uses the terminated amount, not the contract price, then scales to thousands.
        /// </summary>
        public decimal GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения, ПричинаРасторжения? причинаРасторжения)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .Контракты.РасторгнутВОтчетномПериоде
                    .ПричинаРасторжения(причинаРасторжения)
                    .СуммаРасторжения() / 1000;
        }

        /// <summary>
        /// Returns the contract set itself so callers can apply further filters or aggregates.
        /// </summary>
        public КонтрактыCalculator GetКонтрактыЗаключенныеВОтчетномПериоде(IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки сЗакупкой,
            ФильтрПроведенияЗакупки соСтатусомЗакупки)
        {
            return Закупки
                .Filter(способРазмещения)
                .ОсобенностьЗакупки(сЗакупкой)
                .СтатусПроведения(соСтатусомЗакупки)
                .Контракты.ЗаключенВОтчетномПериоде;
        }

        /// <summary>
        /// Sums initial prices of the concluded contracts, after narrowing by supplier, in
        /// thousands.
        /// </summary>
        public decimal GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки сЗакупкой,
            ФильтрПроведенияЗакупки соСтатусомЗакупки,
            ФильтрПоставщиков фильтрПоставщиков)
        {
            return Закупки
                       .Filter(способРазмещения)
                       .ОсобенностьЗакупки(сЗакупкой)
                       .СтатусПроведения(соСтатусомЗакупки)
                       .Контракты.ЗаключенВОтчетномПериоде
                       .Поставщик(фильтрПоставщиков)
                       .СуммаНачальныхЦен()
                   / 1000;
        }

        /// <summary>
        /// Unlike the matching count method, no conduct-status filter is applied here, so contracts
        /// from purchases of any status are included.
        /// </summary>
        public decimal GetСуммаНачальныхЦенКонтрактовЗаключенныхНаПоставкиРоссийскихТоваровИУслугВОтчетномПериоде(
            IItemFilter<Закупки.Закупка> filter, ОсобенностьЗакупки особенностьЗаказа)
        {
            return Закупки
                       .Filter(filter)
                       .ОсобенностьЗакупки(особенностьЗаказа)
                       .Контракты.ЗаключенВОтчетномПериоде
                       .Filter(x => x.GetПроисхождениеПоСпецификациям() == ПроисхождениеТРУ.Российские)
                       .СуммаНачальныхЦен()
                   / 1000;
        }

        /// <summary>
        /// Restricts to purchases conducted in the period for which no contract will be concluded,
        /// and sums their purchase amounts.
        /// </summary>
        public decimal
            GetСуммаНачальныхЦенЗаказовПроведенныхВОтчетномПериодеНоДоговорЗаключенНеБудетВТысячах(
                IItemFilter<Закупки.Закупка> способРазмещения, ОсобенностьЗакупки уЗаказа,
                ФильтрПроведенияЗакупки соСтатусом)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .ПроведеныВОтчетномПериоде
                    .ОсобенностьЗакупки(уЗаказа)
                    .СтатусПроведения(соСтатусом)
                    .КонтрактНеБудетЗаключен
                    .Сумма() / 1000;
        }

        /// <summary>
        /// No conducted-in-period filter here: a purchase conducted earlier still counts when its
        /// contract was concluded within the period.
        /// </summary>
        public decimal GetСуммаНачальныхЦенЗакупокИмеющихДоговорЗаключенныйВОтчетныйПериодВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения, ОсобенностьЗакупки уЗаказа,
            ФильтрПроведенияЗакупки соСтатусом)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .ОсобенностьЗакупки(уЗаказа)
                    .СтатусПроведения(соСтатусом)
                    .КонтрактЗаключенВОтчетномПериоде
                    .Сумма() / 1000;
        }


        /// <summary>
        /// Counts by publication date within the period, whereas the matching sum method selects by
        /// conducted date and contract date.
        /// </summary>
        public int GetКоличествоЗакупокРазмещенныхНаООС(IItemFilter<Закупки.Закупка> способРазмещения)
        {
            return Закупки.Filter(способРазмещения)
                .ОпубликованыВОтчетномПериоде
                .Filter(x => x.ПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме)
                .Count();
        }

        /// <summary>
        /// The filtered set is held in a variable because it feeds both branches of the Join:
        /// purchases conducted in the period that will definitely get no contract, and purchases
        /// whose contract was concluded in the period.
        /// </summary>
        public decimal GetСуммаНачальныхЦенЗакупокРазмещенныхНаООСВТысячах(IItemFilter<Закупки.Закупка> способРазмещения)
        {
            var закупк = Закупки.Filter(способРазмещения);
            return
                закупк
                    .ПроведеныВОтчетномПериоде
                    .Filter(x => x.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен)
                    .Join(закупк.КонтрактЗаключенВОтчетномПериоде)
                    .Filter(x => x.ПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме)
                    .Сумма() / 1000;
        }

        //высокотех продукция
        public int GetКоличествоЗакупокВысокотехнологичнойПродукции(IItemFilter<Закупки.Закупка> способРазмещения)
        {
            // The full namespace is needed because ОсобенностьЗакупки is also the name of a fluent
            // filter member, which would otherwise shadow the enum.
            return
                Закупки
                    .Filter(способРазмещения)
                    .ПроведеныВОтчетномПериоде
                    .ОсобенностьЗакупки(Costs.Domain.ОсобенностьЗакупки.ЗакупкаИнновационнойТехнологии)
                    .Count();
        }

        /// <summary>
        /// Same two-branch Join as the unified-system sum, then restricted to innovative-technology
        /// purchases.
        /// </summary>
        public decimal GetСуммаНачальныхЦенЗакупокИнновационнойПродукцииВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения)
        {
            var закупк = Закупки.Filter(способРазмещения);
            return
                закупк
                    .ПроведеныВОтчетномПериоде
                    .Filter(x => x.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен)
                    .Join(закупк.КонтрактЗаключенВОтчетномПериоде)
                    .ОсобенностьЗакупки(Costs.Domain.ОсобенностьЗакупки.ЗакупкаИнновационнойТехнологии)
                    .Сумма() / 1000;
        }

        /// <summary>
        /// Counts contracts concluded in the period from innovative purchases conducted in the
        /// period.
        /// </summary>
        public int GetКоличествоДоговоровНаЗакупкуЗакупокВысокотехнологичнойПродукции(
            IItemFilter<Закупки.Закупка> способРазмещения)
        {
            return Закупки.Filter(способРазмещения)
                .ПроведеныВОтчетномПериоде
                .ОсобенностьЗакупки(Costs.Domain.ОсобенностьЗакупки.ЗакупкаИнновационнойТехнологии)
                .Контракты.ЗаключенВОтчетномПериоде
                .Count();
        }

        /// <summary>
        /// Sums initial prices of those contracts and scales to thousands.
        /// </summary>
        public decimal GetСуммаДоговоровЗаключенныхНаЗакупкуИнновационнойПродукцииВТысячах(
            IItemFilter<Закупки.Закупка> способРазмещения)
        {
            return
                Закупки
                    .Filter(способРазмещения)
                    .ПроведеныВОтчетномПериоде
                    .ОсобенностьЗакупки(Costs.Domain.ОсобенностьЗакупки.ЗакупкаИнновационнойТехнологии)
                    .Контракты.ЗаключенВОтчетномПериоде
                    .СуммаНачальныхЦен()
                / 1000;
        }

        /// <summary>
        /// Counts bids across all innovative purchases conducted in the period.
        /// </summary>
        public int GetКоличествоЗаявокНаЗакупкиВысокотехнологичнойПродукции(
            IItemFilter<Закупки.Закупка> способРазмещения)
        {
            return Закупки.Filter(способРазмещения)
                .ПроведеныВОтчетномПериоде
                .ОсобенностьЗакупки(Costs.Domain.ОсобенностьЗакупки.ЗакупкаИнновационнойТехнологии)
                .Заявки
                .Count();
        }

        /// <summary>
        /// Counts bids only for conducted purchases marked as placed in the unified information
        /// system.
        /// </summary>
        public int GetКоличествоЗаявокНаЗакрытыеТоргиРазмещаемыеНаООС(IItemFilter<Закупки.Закупка> способРазмещения)
        {
            return Закупки.Filter(способРазмещения)
                .ПроведеныВОтчетномПериоде
                .Filter(x => x.ПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме)
                .Заявки
                .Count();
        }

        /// <summary>
        /// Returns the bid collection so callers can filter it by supplier, status or origin
        /// themselves.
        /// </summary>
        public ЗаявкиCollection GetЗаявкиВЗакупкахПроведенныхВОтчетномПериоде(
            IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки вЗаказах,
            ФильтрПроведенияЗакупки соСтатусомЗакупки)
        {
            return Закупки.Filter(способРазмещения)
                .ПроведеныВОтчетномПериоде
                .ОсобенностьЗакупки(вЗаказах)
                .СтатусПроведения(соСтатусомЗакупки)
                .Заявки;
        }

        /// <summary>
        /// Bids are narrowed twice after the purchase filters: first by supplier, then by bid
        /// status.
        /// </summary>
        public int GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
            IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки вЗаказах, ФильтрПроведенияЗакупки соСтатусомЗакупки,
            ФильтрПоставщиков заявкиОт, ФильтрЗаявок фильтрЗаявок)
        {
            return Закупки.Filter(способРазмещения)
                .ПроведеныВОтчетномПериоде
                .ОсобенностьЗакупки(вЗаказах)
                .СтатусПроведения(соСтатусомЗакупки)
                .Заявки
                .ОтПоставщика(заявкиОт)
                .ФильтрПоСтатусу(фильтрЗаявок)
                .Count();
        }

        /// <summary>
        /// Count comes from bids filtered to Russian goods; returned as decimal via implicit
        /// conversion.
        /// </summary>
        public decimal GetКоличествоЗаявокНаПоставкуРоссийскихТоваров(IItemFilter<Закупки.Закупка> способРазмещения,
            ОсобенностьЗакупки особенностьЗаказа, ФильтрЗаявок фильтрЗаявок)
        {
            return Закупки.Filter(способРазмещения)
                .ПроведеныВОтчетномПериоде
                .ОсобенностьЗакупки(особенностьЗаказа)
                .Заявки
                .ФильтрПоСтатусу(фильтрЗаявок)
                .ПроисхождениеТоваров(ФильтрПроисхождения.РоссийскиеТовары)
                .Count();
        }


        /// <summary>
        /// The period test is passed in as a predicate on the publication date, so one body serves
        /// any period rule. A null publication date goes to the predicate unchanged. ToList
        /// materialises the selection once before the switch.
        /// </summary>
        private decimal GetСуммаЗаключенныхКонтрактовУЗакупокПубликуемыхВОтчетномПериоде(
            IItemFilter<Закупки.Закупка> filter, ОсобенностьЗакупки сЗакупкой, ФильтрВыплат выплаты,
            Func<DateTime?, bool> датаВходитВПериод)
        {
            var заключенныеКонтрактыЦелевыхЗакупокИзОтчетногоПериода = Закупки.Filter(filter)
                .ОсобенностьЗакупки(сЗакупкой)
                .Filter(x => датаВходитВПериод(x.ПланированиеЗакупки.ДатаПубликации))
                .КонтрактЗаключен.ToList();
            // Все sums full contract values; ТолькоОтчетныйГод asks the sum calculator for
            // payments planned or made in year Год. Any other enum value throws.
            switch (выплаты)
            {
                case ФильтрВыплат.Все:
                    return суммаCalculator.СуммаКонтрактов(заключенныеКонтрактыЦелевыхЗакупокИзОтчетногоПериода
                        .Select(x => x.Контракт).ToList());
                case ФильтрВыплат.ТолькоОтчетныйГод:
                    return
                        суммаCalculator.ЗапланированоВыплатитьСУчетомФактаВГодуПоКонтрактам(
                            заключенныеКонтрактыЦелевыхЗакупокИзОтчетногоПериода, Год);
                default:
                    throw new ArgumentException("Неизвестный ФильтрВыплат");
            }
        }

        /// <summary>
        /// Public entry point that binds the period rule to ДатаВходитВОтчетныйПериод.
        /// </summary>
        public decimal GetСуммаЗаключенныхКонтрактовУЗакупокПубликуемыхВОтчетномПериоде(IItemFilter<Закупки.Закупка> filter, ОсобенностьЗакупки сЗакупкой, ФильтрВыплат выплаты)
        {
            return GetСуммаЗаключенныхКонтрактовУЗакупокПубликуемыхВОтчетномПериоде(filter, сЗакупкой, выплаты, ДатаВходитВОтчетныйПериод);
        }

        /// <summary>
        /// Shared switch for purchase-level sums: full purchase amounts, or only the part planned
        /// for payment in year Год. An unknown value throws ArgumentException.
        /// </summary>
        private decimal GetСуммаЗакупокСУчетомПериодаВыплат(IEnumerable<Закупки.Закупка> выбранныеЗакупки,
            ФильтрВыплат выплаты)
        {
            switch (выплаты)
            {
                case ФильтрВыплат.Все:
                    return суммаCalculator.СуммаЗакупок(выбранныеЗакупки.ToList());
                case ФильтрВыплат.ТолькоОтчетныйГод:
                    return суммаCalculator.ЗапланированоВыплатитьВГодуПоЗакупкам(выбранныеЗакупки.ToList(), Год);
                default:
                    throw new ArgumentException("Неизвестный ФильтрВыплат");
            }
        }

        /// <summary>
        /// Selects purchases published in the period that are not yet conducted and sums them
        /// through the payment-period switch.
        /// </summary>
        private decimal GetСуммаЕщеНепроведенныхЗакупокПубликуемыхВОтчетномПериоде(IItemFilter<Закупки.Закупка> способРазмещения, ОсобенностьЗакупки сЗакупкой, ФильтрВыплат выплаты, Func<DateTime?, bool> датаВходитВПериод)
        {
            var еЩеНеПроведенныеСуммаЗакупокПубликуемыхВОтчетномПериоде = Закупки.Filter(способРазмещения)
                .ОсобенностьЗакупки(сЗакупкой)
                .Filter(x => датаВходитВПериод(x.ПланированиеЗакупки.ДатаПубликации))
                .Непроведённые.ToList();
            return GetСуммаЗакупокСУчетомПериодаВыплат(еЩеНеПроведенныеСуммаЗакупокПубликуемыхВОтчетномПериоде, выплаты);
        }

        /// <summary>
        /// Selects purchases published in the period that are conducted, still have no contract and
        /// will definitely get one, so their expected amount is counted before the contract exists.
        /// </summary>
        private decimal GetСуммаПроведенныхЗакупокПоКоторымДоговорПокаНеЗаключенНоБудетПубликуемыхВОтчетномПериоде(
            IItemFilter<Закупки.Закупка> способРазмещения, ОсобенностьЗакупки сЗакупкой, ФильтрВыплат выплаты, Func<DateTime?, bool> датаВходитВПериод)
        {
            var закупкиПроведенныеСКонтрактомБудущегоПериода =
                Закупки.Filter(способРазмещения)
                    .ОсобенностьЗакупки(сЗакупкой)
                    .Filter(x => датаВходитВПериод(x.ПланированиеЗакупки.ДатаПубликации))
                    .Filter(x => x.ПроведениеЗакупки.Проведена
                                 && x.Контракт == null
                                 && x.ПроведениеЗакупки.КонтрактТочноБудетЗаключен).ToList();
            return GetСуммаЗакупокСУчетомПериодаВыплат(закупкиПроведенныеСКонтрактомБудущегоПериода, выплаты);
        }


        /// <summary>
        /// Adds three parts for purchases published in the period: concluded contracts, purchases
        /// not yet conducted, and conducted purchases awaiting a contract. The first part uses
        /// contract sums, so savings realised at contracting are reflected.
        /// </summary>
        public decimal GetСуммаЗакупокСУчетомЭкономииПубликуемыхВОтчетномПериоде(IItemFilter<Закупки.Закупка> filter, ОсобенностьЗакупки сЗакупкой, ФильтрВыплат выплаты)
        {
            return
                GetСуммаЗаключенныхКонтрактовУЗакупокПубликуемыхВОтчетномПериоде(filter, сЗакупкой, выплаты,
                    ДатаВходитВОтчетныйПериод)
                +
                GetСуммаЕщеНепроведенныхЗакупокПубликуемыхВОтчетномПериоде(filter, сЗакупкой, выплаты,
                    ДатаВходитВОтчетныйПериод)
                +
                GetСуммаПроведенныхЗакупокПоКоторымДоговорПокаНеЗаключенНоБудетПубликуемыхВОтчетномПериоде(filter,
                    сЗакупкой, выплаты, ДатаВходитВОтчетныйПериод);
        }

        /// <summary>
        /// Sums the payment plan net of savings for the budget in use, kept only where payment
        /// falls in the current year.
        /// </summary>
        public decimal GetСуммаРасходовТекущегоБюджета(IItemFilter<Закупки.Закупка> filter, ОсобенностьЗакупки сЗакупкой)
        {
            return Закупки.Filter(filter)
                .ОсобенностьЗакупки(сЗакупкой)
                .ПланОплатыСУчетомЭкономииПоИспользуемомуБюджету
                .СОплатойВТекущемГоду
                .Сумма();
        }

        /// <summary>
        /// Like the previous sum, but on the plan without savings and only for lines whose source
        /// is a contract.
        /// </summary>
        public decimal GetСуммаРасходовТекущегоБюджетаПоКонтрактам(IItemFilter<Закупки.Закупка> filter, ОсобенностьЗакупки сЗакупкой)
        {
            return Закупки.Filter(filter)
                .ОсобенностьЗакупки(сЗакупкой)
                .ПланОплатыПоИспользуемомуБюджету
                .ИсточникКонтракт
                .СОплатойВТекущемГоду
                .Сумма();
        }

        /// <summary>
        /// A null date makes date?.Year null, which never equals Год, so it returns false. Example
        /// with ВключительноПоКвартал = 3: with СНачалаГода a date in quarter 2 of year Год counts;
        /// without it only quarter 3 counts. ЗаПолугодие and Полугодие play no part here.
        /// </summary>
        bool ДатаВходитВОтчетныйПериод(DateTime? date)
        {
            return date?.Year == Год &&
                   (СНачалаГода && date?.Quarter() <= ВключительноПоКвартал ||
                    !СНачалаГода && date?.Quarter() == ВключительноПоКвартал)
                ;
        }

        /// <summary>
        /// The month is the last one of the quarter, e.g. quarter 2 gives month 6. A quarter
        /// outside 1 to 4 yields an invalid month and the DateTime constructor throws
        /// ArgumentOutOfRangeException. The name is lowercased for inclusion in text.
        /// </summary>
        public string GetПоМесяцВключительно()
        {
            return new DateTime(Год, ВключительноПоКвартал * 3, 1).MonthRussianName().ToLower();
        }
    }

  
}
