/*
 * Totals the payment plans of procurement schedule positions and special purchases by budget
 * classification code (КБК) and by year relative to a financial year. Each non-cancelled item
 * contributes one row per payment plan. The full amount goes into Всего and into at most one year
 * bucket: the financial year, the next year, the year after, or a later year. These rows are not
 * merged here; the IEnumerable overload of Агрегировать groups them by КБК, and the IList overload
 * collapses any rows into one grand total with no КБК.
 */
namespace Costs.Domain.ПГ20
{
    using System.Collections.Generic;
    using System.Linq;
    using Mirivex.Clr;
    
    public static class АгрегатПланаГрафикаЗакупокCalculator
    {
        /// <summary>
        /// Adds each of the five columns across all items into one aggregate; the КБК is not set,
        /// so the result is a grand total.
        /// </summary>
        public static Агрегат Агрегировать(IList<Агрегат> items)
        {
            var result = new Агрегат
            {
                Всего = items.Sum(xx => xx.Всего),
                ФинГод = items.Sum(xx => xx.ФинГод),
                ПервыйГод = items.Sum(xx => xx.ПервыйГод),
                ВторойГод = items.Sum(xx => xx.ВторойГод),
                ПоследующиеГода = items.Sum(xx => xx.ПоследующиеГода),
            };
            
            return result;
        }
        
        /// <summary>
        /// Merges rows whose КБК keys compare equal, so the grouping depends on the КБК type's
        /// equality. The query is deferred and runs only when the result is enumerated.
        /// </summary>
        public static IEnumerable<АгрегатВРазрезеКбк> Агрегировать(IEnumerable<АгрегатВРазрезеКбк> items)
        {
            return items
                .WithEnumerable()
                .GroupBy(x => x.КБК)
                .Select(x => new АгрегатВРазрезеКбк
                {
                    КБК = x.Key,
                    Всего = x.Sum(xx => xx.Всего),
                    ФинГод = x.Sum(xx => xx.ФинГод),
                    ПервыйГод = x.Sum(xx => xx.ПервыйГод),
                    ВторойГод = x.Sum(xx => xx.ВторойГод),
                    ПоследующиеГода = x.Sum(xx => xx.ПоследующиеГода)
                });
        }
        
        /// <summary>
        /// Uses all positions of the plan and the plan's own year as the financial year.
        /// </summary>
        public static IEnumerable<АгрегатВРазрезеКбк> GetВсегоПоКБК_Позиции(ПланГрафикЗакупок пг)
        {
            return GetВсегоПоКБК_ВыбранныеПозиции(пг, пг.Позиции);
        }
        public static IEnumerable<АгрегатВРазрезеКбк> GetВсегоПоКБК_ВыбранныеПозиции(ПланГрафикЗакупок пг, IEnumerable<ПозицияПланаГрафикаЗакупок> позиции)
        {
            return GetВсегоПоКБК_ВыбранныеПозиции(пг.Год, позиции);
        }
        /// <summary>
        /// With financial year N, a payment plan of 100 in year N+2 gives Всего 100 and ВторойГод
        /// 100, with the other buckets 0. A plan dated before N adds only to Всего, so Всего can
        /// exceed the sum of the buckets.
        /// </summary>
        public static IEnumerable<АгрегатВРазрезеКбк> GetВсегоПоКБК_ВыбранныеПозиции(int финансовыйгод, IEnumerable<ПозицияПланаГрафикаЗакупок> позиции)
        {
            // Positions for which Отменена() is true are dropped before their payment plans are
            // read.
            return позиции
                .WithEnumerable()
                .Where(x => !x.Отменена())
                .SelectWithMany(x => x.ПланыОплаты)
                .Select(x => new АгрегатВРазрезеКбк
                {
                    КБК = new КБКStub4ПЗ(x.КБК),
                    Всего = x.ОбщаяСумма,
                    ФинГод = x.Год == финансовыйгод ? x.ОбщаяСумма : 0,
                    ПервыйГод = x.Год == финансовыйгод + 1 ? x.ОбщаяСумма : 0,
                    ВторойГод = x.Год == финансовыйгод + 2 ? x.ОбщаяСумма : 0,
                    ПоследующиеГода = x.Год > финансовыйгод + 2 ? x.ОбщаяСумма : 0
                });
        }
        
        public static IEnumerable<АгрегатВРазрезеКбк> GetВсегоПоКБК_ИтоговыеПозиции(ПланГрафикЗакупок планЗакупок)
        {
            // Same path as the positions overloads, but it reads the plan's ОсобыеЗакупки.
            return GetВсегоПоКБК_ВыбранныеИтоговыеПозиции(планЗакупок, планЗакупок.ОсобыеЗакупки);
        }
        
        public static IEnumerable<АгрегатВРазрезеКбк> GetВсегоПоКБК_ВыбранныеИтоговыеПозиции(ПланГрафикЗакупок планЗакупок, IEnumerable<ОсобаяЗакупкаПланаГрафикаЗакупок> итоговыеПозиции)
        {
            return GetВсегоПоКБК_ВыбранныеИтоговыеПозиции(планЗакупок.Год, итоговыеПозиции);
        }
        
        /// <summary>
        /// Uses the same year bucketing as the positions version, applied to the payment plans of
        /// special purchases.
        /// </summary>
        public static IEnumerable<АгрегатВРазрезеКбк> GetВсегоПоКБК_ВыбранныеИтоговыеПозиции(int финансовыйГод, IEnumerable<ОсобаяЗакупкаПланаГрафикаЗакупок> итоговыеПозиции)
        {
            return итоговыеПозиции
                .WithEnumerable()
                .Where(p => !p.Отменена())
                .SelectMany(p => p.ПланыОплаты.WithEnumerable())
                .Select(x => new АгрегатВРазрезеКбк
                {
                    КБК = new КБКStub4ПЗ(x.КБК),
                    Всего = x.ОбщаяСумма,
                    ФинГод = x.Год == финансовыйГод ? x.ОбщаяСумма : 0,
                    ПервыйГод = x.Год == финансовыйГод + 1 ? x.ОбщаяСумма : 0,
                    ВторойГод = x.Год == финансовыйГод + 2 ? x.ОбщаяСумма : 0,
                    ПоследующиеГода = x.Год > финансовыйГод + 2 ? x.ОбщаяСумма : 0
                });
        }
    }
}
