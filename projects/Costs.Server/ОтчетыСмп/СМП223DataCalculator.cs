/*
 * Picks out one customer's purchases under law 223 for a single year, sorts them into report
 * indicators, and builds one report row per purchase. Every indicator query starts from the
 * customer-and-law filter and keeps only purchases that have a contract. It then keeps those paid
 * in the year, those concluded in the year, or both, and further narrows by the plan's requirement
 * flags and by supplier status. The queries are deferred LINQ chains over the list given to the
 * constructor, so they read that list and Год only when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Справочники;
using Costs.Tools.Core;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.ОтчетыСмп
{
    public class СМП223DataCalculator
    {
        /// <summary>
        /// Never null after construction: a null argument becomes an empty list, so every query
        /// yields nothing instead of failing.
        /// </summary>
        private readonly IList<Закупка> закупкиДляАнализа;

        private СМП223DataCalculatorExtraParams extraParams;

        public Заказчик Заказчик { get; private set; }

        public int Год { get; private set; }

        public СМП223DataCalculatorExtraParams ExtraParams
        {
            // Created on first read with all volumes zero, so readers never get null; assigning
            // null brings back that default on the next read.
            get { return extraParams ?? (extraParams = new СМП223DataCalculatorExtraParams()); }
            set { extraParams = value; }
        }

        /// <summary>
        /// A null customer throws ArgumentNullException before any field is set; the year is not
        /// checked.
        /// </summary>
        public СМП223DataCalculator([NotNull] Заказчик заказчик, int год, IList<Закупка> закупкиДляАнализа)
        {
            if (заказчик == null) {
                throw new ArgumentNullException("заказчик");
            }

            Заказчик = заказчик;
            Год = год;
            this.закупкиДляАнализа = закупкиДляАнализа ?? new List<Закупка>();
        }

        /// <summary>
        /// Enumerates the deferred query once and keeps only Ids; an indicator with no case in the
        /// switch gives an empty list.
        /// </summary>
        public IList<int> GetЗакупкаIdsПоПоказателю(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            return FilterЗакупки(показательОтчетаСМП).Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Unlike the indicator queries, this ignores customer and contract presence. Passing null
        /// keeps every purchase; a law value keeps only purchases whose method has that law, so
        /// purchases with no method are dropped.
        /// </summary>
        public IList<CustomОтчетСМП223ЗакупкаDto> GetAllDtos(Закон? закон = Закон.ФЗ_223)
        {
            var закупки = закон.HasValue ? закупкиДляАнализа.Where(x => x.СпособЗакупки?.Закон == закон.Value) : закупкиДляАнализа;

            return закупки.Select(x => CreateDto(x, Год)).ToList();
        }

        public decimal СГОЗ()
        {
            // Reads the customer's own yearly volume for Год rather than summing the purchases
            // held here.
            return Заказчик.GetОбъемЗакупокЗаГод(Год);
        }

        private static CustomОтчетСМП223ЗакупкаDto CreateDto(Закупка закупка, int год)
        {
            var result = new CustomОтчетСМП223ЗакупкаDto { ЗакупкаId = закупка.Id };
            // Falls back in order from plan name, to contract notes, to contract subject, to the
            // purchase's own text.
            result.Описание = закупка.ExplicitSpecifiedПланированиеЗакупки?.Название ?? закупка.Контракт?.Примечания ??
                              закупка.Контракт?.ПредметКонтракта ?? закупка.ToString();
            result.РеестровыйНомерКонтракта = Maybe.With(закупка.Контракт, x => x.РеестровыйНомер);
            result.РеестровыйНомерЗакупки = Maybe.With(закупка.ИнформацияОбИнтеграцииСООС, x => x.РеестровыйНомер);
            // Both this and ФактическиОплаченоВГоду below come from the same year calculation, so
            // they always hold equal values.
            result.СуммаФакт = GetФактическиОплаченоВГоду(закупка, год);
            result.СпособЗакупки = закупка.СпособЗакупки;

            result.ФактическиОплаченоВГоду = GetФактическиОплаченоВГоду(закупка, год);

            result.ДатаЗаключенияКонтракта = закупка.Контракт?.ДатаЗаключения;
            result.ЗапланированоВыплатитьВГодуПоКонтракту = закупка.GetЗапланированоВыплатитьВГодуПоКонтрактуExplicitly(год);
            return result;
        }

        private IEnumerable<Закупка> FilterЗакупки(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            switch (показательОтчетаСМП) {
                case ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений:
                    return ЗакупкиВсеДоговорыБезИсключений();
                case ПоказательОтчетаСМП223.ДоговорыСмспБезОграничений:
                    return ЗакупкиДоговорыСмспБезОграничений();
                case ПоказательОтчетаСМП223.ДоговорыМикроБезОграничений:
                    return ЗакупкиДоговорыМикроБезОграничений();
                case ПоказательОтчетаСМП223.ДоговорыСмспТолькоСмсп:
                    return ЗакупкиДоговорыСмспТолькоСмсп();
                case ПоказательОтчетаСМП223.ДоговорыМикроТолькоСмсп:
                    return ЗакупкиДоговорыМикроТолькоСмсп();
                case ПоказательОтчетаСМП223.ДоговорыСмспСТребованиемСубподряда:
                    return ЗакупкиДоговорыСмспСТребованиемСубподряда();
                // Any indicator value not listed yields an empty sequence rather than an
                // exception.
                default:
                    return Enumerable.Empty<Закупка>();
            }
        }

        private IEnumerable<Закупка> ЗакупкиВсеДоговорыБезИсключений()
        {
            // Union drops purchases found in both sets, so a contract both paid and concluded in
            // Год is counted once.
            return ЗакупкиЗаказчикаПо223ФЗСКонтрактомСОплатами().Union(
                ЗакупкиЗаказчикаПо223ФЗСКонтрактомЗаключённымВГоду());
        }

        private IEnumerable<Закупка> ЗакупкиДоговорыСмспБезОграничений()
        {
            return ЗакупкиВсеДоговорыБезИсключений()
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ТолькоСмпИСсп == false)
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ПривлекающимСМП == false)
                .Where(СтатусПоставщикаВКонтрактеСМП);
        }

        private IEnumerable<Закупка> ЗакупкиДоговорыМикроБезОграничений()
        {
            return ЗакупкиВсеДоговорыБезИсключений()
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ТолькоСмпИСсп == false)
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ПривлекающимСМП == false)
                .Where(z => z.Контракт.Поставщики.Any(c => c.СтатусПоставщикаFlags == СтатусПоставщикаFlags.Микропредприятие));
        }

        private IEnumerable<Закупка> ЗакупкиДоговорыМикроТолькоСмсп()
        {
            return ЗакупкиВсеДоговорыБезИсключений()
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ТолькоСмпИСсп ?? false)
                .Where(z => z.Контракт.Поставщики.Any(c => c.СтатусПоставщикаFlags == СтатусПоставщикаFlags.Микропредприятие));
        }

        private IEnumerable<Закупка> ЗакупкиДоговорыСмспТолькоСмсп()
        {
            // Starts from the paid-in-year set only, so a contract concluded in Год without
            // payments in Год is not counted here, unlike the indicators built on the union.
            return ЗакупкиЗаказчикаПо223ФЗСКонтрактомСОплатами()
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ТолькоСмпИСсп ?? false)
                .Where(СтатусПоставщикаВКонтрактеСМП);
        }

        private IEnumerable<Закупка> ЗакупкиДоговорыСмспСТребованиемСубподряда()
        {
            return ЗакупкиЗаказчикаПо223ФЗСКонтрактомСОплатами()
                .Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.Требования223?.ПривлекающимСМП ?? false);
        }

        private static decimal GetФактическиОплаченоВГоду(Закупка закупка, int год)
        {
            // Payments dated in the year minus refunds dated in the year. For example, payments of
            // 100 and 50 in the year, 30 in the previous year and a 20 refund in the year give
            // 130. A null from With counts as empty and adds 0.
            var docs1 = закупка.Контракт.With(x => x.GetДокументыОбОплате());
            var result = (docs1 ?? Enumerable.Empty<ДокументОбОплате>())
                .Where(z => z.Дата.Year == год).Sum(z => z.ФактическиОплачено);

            var docs2 = закупка.Контракт.With(x => x.GetВозвраты());
            result -= (docs2 ?? Enumerable.Empty<ВозвратПереплаты>()).Where(z => z.Дата.Year == год).Sum(z => z.Сумма);

            return result; // Фактически оплачено
        }

        private decimal СуммироватьОплатыПоГоду(Контракт контракт)
        {
            return СуммироватьОплатыПоГоду(new List<Контракт> { контракт });
        }

        private decimal СуммироватьОплатыПоГоду(IEnumerable<Контракт> контракты)
        {
            // Sums payment documents only, with no refunds subtracted, so a contract whose
            // payments were refunded still counts as paid. It uses the Год property, not a
            // parameter.
            return контракты.SelectMany(x => x.GetДокументыОбОплате())
                .Where(z => z.Дата.Year == Год).Sum(z => z.ФактическиОплачено);
        }

        private IEnumerable<Закупка> ЗакупкиЗаказчикаПо223ФЗСКонтрактомЗаключённымВГоду()
        {
            return ЗакупкиЗаказчикаПо223ФЗСКонтрактом().Where(z => z.Контракт.ДатаЗаключения.Year == Год);
        }

        private IEnumerable<Закупка> ЗакупкиЗаказчикаПо223ФЗСКонтрактомСОплатами()
        {
            return ЗакупкиЗаказчикаПо223ФЗСКонтрактом().Where(z => СуммироватьОплатыПоГоду(z.Контракт) > 0);
        }

        private IEnumerable<Закупка> ЗакупкиЗаказчикаПо223ФЗСКонтрактом()
        {
            // This null check is what lets every later filter dereference Контракт without a
            // guard.
            return ЗакупкиЗаказчикаПо223ФЗ().Where(x => x.Контракт != null);
        }

        private IEnumerable<Закупка> ЗакупкиЗаказчикаПо223ФЗ()
        {
            return закупкиДляАнализа.Where(x => x.Заказчик == Заказчик)
                .Where(x => x.СпособЗакупки?.Закон == Закон.ФЗ_223);
        }

        private bool СтатусПоставщикаВКонтрактеСМП(Закупка закупка)
        {
            // Supplier flags decide first; only when no supplier's flags equal exactly СМП does
            // the contract-level status decide.
            if (!закупка.Контракт.Поставщики.Any(c => c.СтатусПоставщикаFlags == СтатусПоставщикаFlags.СМП))
                return закупка.Контракт.СтатусПоставщика == СтатусПоставщика.СМП;
            else
                return true;
        }
    }
}
