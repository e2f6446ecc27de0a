/*
 * Collects ready-made fuzzy filters over procurements, each built from a delegate that returns
 * true, false or null. Every property is expression-bodied, so each access wraps a new delegate in
 * a new filter instance through Create.
 */
using Costs.Domain.Закупки;
using Mirivex.Clr;
using System;

namespace Costs.Domain
{
    /// <summary>
    /// КонтрактЗаключен and РезультатПроведенияПодходитДляСмпФакт compare values directly and never
    /// yield null; the Факт filter checks ExplicitSpecifiedПроведениеЗакупки for null itself and
    /// returns false in that case. РезультатПроведенияПодходитДляСмпПлан combines the Факт filter
    /// through FuzzyFilter.Or with a filter that is true when РезультатПроведения has no value, and
    /// the ?? true makes a null lookup count as true as well.
    /// </summary>
    public static class ЗакупкаFuzzyFilterGallery
    {
        /// <summary>
        /// The single wrapping point for every filter below, turning a bool? delegate into
        /// IFuzzyFilter&lt;Закупка&gt;.
        /// </summary>
        private static IFuzzyFilter<Закупка> Create(Func<Закупка, bool?> func)
        {
            return FuzzyFilter.Func<Закупка>(func);
        }

        /// <summary>
        /// КонтрактЗаключен
        /// </summary>
        public static IFuzzyFilter<Costs.Domain.Закупки.Закупка> КонтрактЗаключен => Create(z => z.Контракт != null);
        /// <summary>
        /// КонтрактТочноБудетЗаключен
        /// </summary>
        public static IFuzzyFilter<Costs.Domain.Закупки.Закупка> КонтрактТочноБудетЗаключен => Create(z => z.ExplicitSpecifiedПроведениеЗакупки.WithStruct(zz => zz.КонтрактТочноБудетЗаключен));
        /// <summary>
        /// КонтрактТочноНеБудетЗаключен
        /// </summary>
        public static IFuzzyFilter<Costs.Domain.Закупки.Закупка> КонтрактТочноНеБудетЗаключен => Create(z => z.ExplicitSpecifiedПроведениеЗакупки.WithStruct(zz => zz.КонтрактТочноНеБудетЗаключен));
        /// <summary>
        /// ЗакупкаНесостоялась
        /// </summary>
        public static IFuzzyFilter<Costs.Domain.Закупки.Закупка> ЗакупкаНесостоялась => Create(z => z.ExplicitSpecifiedПроведениеЗакупки.WithStruct(zz => zz.Несостоялась));
        /// <summary>
        /// ПреференцииСМПиСОНО
        /// </summary>
        public static IFuzzyFilter<Costs.Domain.Закупки.Закупка> ПреференцииСМПиСОНО => Create(z => z.ExplicitSpecifiedПланированиеЗакупки.With(zz => zz.ПреференцииИТребования).WithStruct(zz => zz.РазмещаетсяСМПиСОНОАгрегированное));
        /// <summary>
        /// Признак подходит для включения в перечень закупок для СМП (факт)
        /// </summary>
        public static IFuzzyFilter<Costs.Domain.Закупки.Закупка> РезультатПроведенияПодходитДляСмпФакт => Create(z => z.ExplicitSpecifiedПроведениеЗакупки != null && (z.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСПобедителем || z.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником));
        /// <summary>
        /// Признак подходит для включения в перечень закупок для СМП (план)
        /// </summary>
        public static IFuzzyFilter<Закупка> РезультатПроведенияПодходитДляСмпПлан => FuzzyFilter.Or(РезультатПроведенияПодходитДляСмпФакт, Create(z => z.ExplicitSpecifiedПроведениеЗакупки.WithStruct(zz => !zz.РезультатПроведения.HasValue) ?? true));
    }
}
