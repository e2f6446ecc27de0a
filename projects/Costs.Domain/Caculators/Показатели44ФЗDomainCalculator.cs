/*
 * Computes yearly 44-FZ control indicators for one customer from a list of purchases. Both public
 * entry points first narrow the list to the customer's non-cancelled 44-FZ purchases. Get then
 * fills one Показатели44ФЗ summary, while GetDrillDown returns one row per purchase for a single
 * control type. Each indicator sums purchases that pass an And of fuzzy filters, and a purchase
 * counts only when Check returns true, never when it returns null. Amounts come from three places
 * in a purchase: the notice payment plans, the contract payment plans and the payment documents,
 * each limited to the requested year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Caculators
{
    public static class Показатели44ФЗDomainCalculator
    {
        /// <summary>
        /// Returns one row per pre-filtered purchase that matches the control type in at least one
        /// slice. Each amount column is filled only for the slices that purchase matches.
        /// </summary>
        public static IList<КонтрольПо44фзЗакупкаDto> GetDrillDown(Заказчик заказчик,
            int год,
            IList<Закупка> закупки,
            ТипКонтроляПо44фз типКонтроля)
        {
            // Every slice except Иное is ORed onto a seed filter that answers null for every
            // purchase. The result selects purchases relevant to any slice of this control type.
            var allFilters = ((СрезКонтроляПо44фз[]) Enum.GetValues(typeof(СрезКонтроляПо44фз)))
                .Except(new[] {СрезКонтроляПо44фз.Иное})
                .Aggregate((IFuzzyFilter<Закупка>) FuzzyFilter.Func<Закупка>(_ => null),
                    (current, item) => FuzzyFilter.Or(current, GetFilter(типКонтроля, item)));

            // Comparing with true drops purchases whose combined answer is false and those whose
            // answer is null.
            return GetPreFiltered(заказчик, закупки)
                .Where(x => allFilters.Check(x) == true)
                .Select(x =>
                {
                    var result = new КонтрольПо44фзЗакупкаDto
                    {
                        Id = x.Id,
                        Название = x.ПланированиеЗакупки.Название
                    };

                    // Each column is tested against its own slice. For example, a СМПиСОНО
                    // purchase that passes the notice filter but not the contract filter gets its
                    // notice plan sum and 0m for the contract plan.
                    result.ПланОплаты_Извещение = GetFilter(типКонтроля, СрезКонтроляПо44фз.Извещение).Check(x) == true
                        ? СуммаПланаОплатВИзвещении(x, год)
                        : 0m;
                    result.ПланОплаты_Контракт = GetFilter(типКонтроля, СрезКонтроляПо44фз.Контракт).Check(x) == true
                        ? СуммаПланаОплатВКонтракте(x, год)
                        : 0m;
                    result.ФактическиОплачено = GetFilter(типКонтроля, СрезКонтроляПо44фз.Оплата).Check(x) == true
                        ? СуммаОплат(x, год)
                        : 0m;
                    result.СпособЗакупки = x.СпособЗакупки;
                    // These members are read through With and WithStruct because the planning,
                    // conduct or contract part may be absent on a purchase.
                    result.ДатаПубликации = x.ExplicitSpecifiedПланированиеЗакупки.WithStruct(xx => xx.ДатаПубликации);
                    result.ДатаЗаключения = x.Контракт.WithStruct(xx => xx.ДатаЗаключения);
                    result.РеестровыйНомерКонтракта = x.Контракт.With(xx => xx.РеестровыйНомер);
                    result.РезультатПроведения = x.ExplicitSpecifiedПроведениеЗакупки.WithStruct(xx => xx.РезультатПроведения);
                    result.СтатусПоставщика = x.Контракт.WithStruct(y => y.СтатусПоставщика);

                    return result;
                })
                .ToList();
        }

        /// <summary>
        /// Maps a control type and slice to a fuzzy filter. The two small-volume types ignore the
        /// slice and return the same filter for all three slices. СМПиСОНО and ЗапросКотировок use
        /// a looser filter for Извещение than for Контракт and Оплата.
        /// </summary>
        private static IFuzzyFilter<Закупка> GetFilter(ТипКонтроляПо44фз типКонтроляПо44фз,
            СрезКонтроляПо44фз срезКонтроляПо44фз)
        {
            switch (типКонтроляПо44фз)
            {
                case ТипКонтроляПо44фз.МалыйОбъемДо600ЕП:
                    return FuzzyFilter.AsFuzzy(ReportFilters.МалыйОбъемДо600ЕП);
                case ТипКонтроляПо44фз.МалыйОбъемДо600:
                    return FuzzyFilter.AsFuzzy(ReportFilters.МалыйОбъемДо600);
                case ТипКонтроляПо44фз.СМПиСОНО:
                    switch (срезКонтроляПо44фз)
                    {
                        case СрезКонтроляПо44фз.Извещение:
                            return FuzzyFilter.And(ЗакупкаFuzzyFilterGallery.ПреференцииСМПиСОНО,
                                ЗакупкаFuzzyFilterGallery.РезультатПроведенияПодходитДляСмпПлан);
                        case СрезКонтроляПо44фз.Контракт:
                        case СрезКонтроляПо44фз.Оплата:
                            return FuzzyFilter.And(ЗакупкаFuzzyFilterGallery.ПреференцииСМПиСОНО,
                                ЗакупкаFuzzyFilterGallery.РезультатПроведенияПодходитДляСмпФакт);
                    }

                    // Reached when the slice is not Извещение, Контракт or Оплата, so Иное is
                    // rejected here.
                    throw new NotSupportedException();
                case ТипКонтроляПо44фз.ЗапросКотировок:
                    switch (срезКонтроляПо44фз)
                    {
                        case СрезКонтроляПо44фз.Извещение:
                            return FuzzyFilter.AsFuzzy(ReportFilters.ЗапросКотировок);
                        case СрезКонтроляПо44фз.Контракт:
                        case СрезКонтроляПо44фз.Оплата:
                            return FuzzyFilter.And(FuzzyFilter.AsFuzzy(ReportFilters.ЗапросКотировок),
                                ЗакупкаFuzzyFilterGallery.КонтрактТочноБудетЗаключен);
                    }

                    throw new NotSupportedException();
                // Any control type not listed above is rejected rather than mapped to an empty
                // filter.
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Public entry for the summary. It pre-filters first because GetNoCheck trusts its input
        /// list.
        /// </summary>
        public static Показатели44ФЗ Get(Заказчик заказчик,
            int год,
            IList<Закупка> закупки,
            ReadonlyСправочники.ВидРасходаService видРасходаService)
        {
            var preFiltered = GetPreFiltered(заказчик, закупки);
            return GetNoCheck(заказчик, год, preFiltered, видРасходаService);
        }

        /// <summary>
        /// Applies no customer, law or cancellation check itself, so callers must pass a list
        /// already narrowed by GetPreFiltered.
        /// </summary>
        private static Показатели44ФЗ GetNoCheck(Заказчик заказчик,
            int год,
            IList<Закупка> preFiltered,
            ReadonlyСправочники.ВидРасходаService видРасходаService)
        {
            var result = new Показатели44ФЗ {Год = год};

            // The МалыйОбъёмДо300 block is fed by the МалыйОбъемДо600ЕП filters. План, Факт and
            // Оплата read notice plans, contract plans and payment documents respectively.
            result.МалыйОбъёмДо300.План = СуммаПланаОплатВИзвещении(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.МалыйОбъемДо600ЕП, СрезКонтроляПо44фз.Извещение));
            result.МалыйОбъёмДо300.Факт = СуммаПланаОплатВКонтракте(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.МалыйОбъемДо600ЕП, СрезКонтроляПо44фз.Контракт));
            result.МалыйОбъёмДо300.Оплата = СуммаОплат(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.МалыйОбъемДо600ЕП, СрезКонтроляПо44фз.Оплата));

            result.МалыйОбъёмДо600.План = СуммаПланаОплатВИзвещении(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.МалыйОбъемДо600, СрезКонтроляПо44фз.Извещение));
            result.МалыйОбъёмДо600.Факт = СуммаПланаОплатВКонтракте(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.МалыйОбъемДо600, СрезКонтроляПо44фз.Контракт));
            result.МалыйОбъёмДо600.Оплата = СуммаОплат(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.МалыйОбъемДо600, СрезКонтроляПо44фз.Оплата));

            result.ЗапросКотировок.План = СуммаПланаОплатВИзвещении(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.ЗапросКотировок, СрезКонтроляПо44фз.Извещение));
            result.ЗапросКотировок.Факт = СуммаПланаОплатВКонтракте(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.ЗапросКотировок, СрезКонтроляПо44фз.Контракт));
            result.ЗапросКотировок.Оплата = СуммаОплат(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.ЗапросКотировок, СрезКонтроляПо44фз.Оплата));

            result.СМПиСОНО.План = СуммаПланаОплатВИзвещении(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.СМПиСОНО, СрезКонтроляПо44фз.Извещение));
            result.СМПиСОНО.Факт = СуммаПланаОплатВКонтракте(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.СМПиСОНО, СрезКонтроляПо44фз.Контракт));
            result.СМПиСОНО.Оплата = СуммаОплат(preFiltered, год,
                GetFilter(ТипКонтроляПо44фз.СМПиСОНО, СрезКонтроляПо44фз.Оплата));

            // The auction План counts every auction notice. Факт and Оплата also require
            // Not(ЗакупкаНесостоялась), so failed auctions add to the plan only.
            result.Аукцион.План = СуммаПланаОплатВИзвещении(preFiltered,
                год,
                FuzzyFilter.AsFuzzy(ReportFilters.Аукцион));
            result.Аукцион.Факт = СуммаПланаОплатВКонтракте(preFiltered,
                год,
                FuzzyFilter.AsFuzzy(ReportFilters.Аукцион),
                FuzzyFilter.Not(ЗакупкаFuzzyFilterGallery.ЗакупкаНесостоялась));
            result.Аукцион.Оплата = СуммаОплат(preFiltered,
                год,
                FuzzyFilter.AsFuzzy(ReportFilters.Аукцион),
                FuzzyFilter.Not(ЗакупкаFuzzyFilterGallery.ЗакупкаНесостоялась));

            result.Конкурс.План = СуммаПланаОплатВИзвещении(preFiltered,
                год,
                FuzzyFilter.AsFuzzy(ReportFilters.Конкурс));
            result.Конкурс.Факт = СуммаПланаОплатВКонтракте(preFiltered,
                год,
                FuzzyFilter.AsFuzzy(ReportFilters.Конкурс),
                FuzzyFilter.Not(ЗакупкаFuzzyFilterGallery.ЗакупкаНесостоялась));
            result.Конкурс.Оплата = СуммаОплат(preFiltered,
                год,
                FuzzyFilter.AsFuzzy(ReportFilters.Конкурс),
                FuzzyFilter.Not(ЗакупкаFuzzyFilterGallery.ЗакупкаНесостоялась));

            // The next values are the terms subtracted from the customer's annual purchase volume
            // to get the base for the СМП share.
            var объёмЗакупокЗаГод = заказчик.GetОбъемЗакупокЗаГод(год);
            var плановыеСуммыПоПроцедурам =
                СуммаПланаОплатВИзвещении(preFiltered,
                    год,
                    FuzzyFilter.AsFuzzy(ReportFilters.ВсеЗакрытые));
            // Notice plan sums of competitive procedures that failed.
            var остаток =
                СуммаПланаОплатВИзвещении(preFiltered,
                    год,
                    ЗакупкаFuzzyFilterGallery.ЗакупкаНесостоялась,
                    FuzzyFilter.AsFuzzy(ReportFilters.КонкурентныеПроцедуры));
            // Sole-supplier notice sums, leaving out those already covered by either small-volume
            // filter, so they are not subtracted twice in the formula below.
            var суммаЕдинственныхПоставщиков =
                СуммаПланаОплатВИзвещении(preFiltered,
                    год,
                    FuzzyFilter.AsFuzzy(ReportFilters.ЕдинственныйПоставщик),
                    FuzzyFilter.Not(FuzzyFilter.Or(FuzzyFilter.AsFuzzy(ReportFilters.МалыйОбъемДо600ЕП),
                        FuzzyFilter.AsFuzzy(ReportFilters.МалыйОбъемДо600))));
            // Example: volume 1000, closed procedures 200, sole supplier 100, small-volume ПГ
            // values 50 and 30, failures 120 gives 1000−200−100−50−30−120 = 500.
            result.СовокупныйГодовойОбъёмСМП =
                объёмЗакупокЗаГод - плановыеСуммыПоПроцедурам - суммаЕдинственныхПоставщиков -
                result.МалыйОбъёмДо300.ПГ - result.МалыйОбъёмДо600.ПГ - остаток;
            // If the subtractions exceed the volume, for example a raw value of −80, the indicator
            // is reported as 0.
            result.СовокупныйГодовойОбъёмСМП =
                Math.Max(result.СовокупныйГодовойОбъёмСМП, 0m);
            result.СовокупныйГодовойОбъём = объёмЗакупокЗаГод;

            // Failed procedures where a contract will still surely be concluded, summed from their
            // notice plans.
            result.СуммаПоРезультатамНесостоявшихсяПроцедур =
                СуммаПланаОплатВИзвещении(preFiltered,
                    год,
                    ЗакупкаFuzzyFilterGallery.ЗакупкаНесостоялась,
                    ЗакупкаFuzzyFilterGallery.КонтрактТочноБудетЗаключен);

            result.СуммаЗакупокСУчётомЭкономии =
                GetСуммаЗакупокСУчетомЭкономии(год, preFiltered, видРасходаService);

            return result;
        }

        /// <summary>
        /// A null list is treated as empty. The result is materialised as a List so the many passes
        /// in GetNoCheck do not rerun these Where clauses.
        /// </summary>
        private static List<Закупка> GetPreFiltered(Заказчик заказчик,
            IList<Закупка> закупки)
        {
            return (закупки ?? Enumerable.Empty<Закупка>())
                .Where(x => x.Заказчик == заказчик)
                .Where(x => x.СпособЗакупки.Закон == Закон.ФЗ_44)
                .Where(x => !x.ЗакупкаОтменена)
                .ToList();
        }

        /// <summary>
        /// Builds a ЗакупкиCalculator over the purchases and keeps 44-FZ, non-cancelled purchases
        /// except those whose contract will not be concluded. The result adds two parts: terminated
        /// contracts, counted by their actual payments with savings, and all other contracts,
        /// counted by their planned payments with savings from the budget in use. In both parts
        /// only amounts paid in the current year are counted.
        /// </summary>
        private static decimal GetСуммаЗакупокСУчетомЭкономии(int год,
            IEnumerable<Закупка> закупки,
            ReadonlyСправочники.ВидРасходаService видРасходаService)
        {
            var calculator = new ЗакупкиCalculator(год,
                    4,
                    true,
                    false,
                    0,
                    закупки,
                    видРасходаService)
                .Filter(x => x.СпособЗакупки.Закон == Закон.ФЗ_44)
                .Filter(x => !x.ЗакупкаОтменена)
                .Not
                .КонтрактНеБудетЗаключен;

            // Terminated contracts contribute what was actually paid, not what was planned.
            var фактОплатыРасторгнутые = calculator.КонтрактРасторгнут
                .ФактическиеОплатыУчетомЭкономии
                .СОплатойВТекущемГоду
                .Сумма();
            // Despite the variable name, this branch takes the contracts that are not terminated.
            var planОплатыРасторгнутые = calculator.Not
                .КонтрактРасторгнут
                .ПланОплатыСУчетомЭкономииПоИспользуемомуБюджету
                .СОплатойВТекущемГоду
                .Сумма();
            return planОплатыРасторгнутые + фактОплатыРасторгнутые;
        }

        /// <summary>
        /// Shared pattern of the three sum helpers: And the given filters, keep the purchases where
        /// the result is true, and add up the per-purchase amount.
        /// </summary>
        private static decimal СуммаПланаОплатВИзвещении(IEnumerable<Закупка> закупки,
            int год,
            params IFuzzyFilter<Закупка>[] filters)
        {
            var filter =
                Costs.Domain.FuzzyFilter.And(filters);
            return закупки
                .Where(x => filter.Check(x) == true)
                .Sum(x => СуммаПланаОплатВИзвещении(x, год));
        }

        /// <summary>
        /// When no planning record or payment plans exist, the ?? fallback gives an empty sequence
        /// and the purchase adds 0m. Plans are matched on their Бюджет year.
        /// </summary>
        private static decimal СуммаПланаОплатВИзвещении(Закупка закупка, int год)
        {
            return закупка.With(x => x.ExplicitSpecifiedПланированиеЗакупки.With(xx => xx.ExplicitSpecifiedПланыОплаты)
                    ?? Enumerable.Empty<ПланОплатыЗакупки>())
                .Where(x => x.Бюджет == год)
                .Sum(x => x.ОбщаяСумма);
        }

        private static decimal СуммаПланаОплатВКонтракте(IEnumerable<Закупка> закупки,
            int год,
            params IFuzzyFilter<Закупка>[] filters)
        {
            var filter =
                Costs.Domain.FuzzyFilter.And(filters);
            return закупки
                .Where(x => filter.Check(x) == true)
                .Sum(x => СуммаПланаОплатВКонтракте(x, год));
        }

        private static decimal СуммаПланаОплатВКонтракте(Закупка закупка, int год)
        {
            // Contract plan lines are matched on the budget year they will be paid from,
            // БудетОплаченоИзБюджета, not on a date.
            return закупка.With(x => x.Контракт.With(xx => xx.ExplicitSpecifiedПланОплаты) ?? Enumerable.Empty<ПланОплатыКонтракта>())
                .Where(x => x.БудетОплаченоИзБюджета == год)
                .Sum(x => x.СуммаВРублях);
        }

        private static decimal СуммаОплат(IEnumerable<Закупка> закупки,
            int год,
            params IFuzzyFilter<Закупка>[] filters)
        {
            var filter =
                Costs.Domain.FuzzyFilter.And(filters);
            return закупки
                .Where(x => filter.Check(x) == true)
                .Sum(x => СуммаОплат(x, год));
        }

        private static decimal СуммаОплат(Закупка закупка, int год)
        {
            // Payment documents are matched on the calendar year of their Дата. A purchase without
            // a contract adds 0m.
            return закупка.With(x => x.Контракт.With(xx => xx.GetДокументыОбОплате()) ?? Enumerable.Empty<ДокументОбОплате>())
                .Where(x => x.Дата.Year == год)
                .Sum(x => x.ФактическиОплачено);
        }
    }
}
