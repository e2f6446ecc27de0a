/*
 * Turns a procurement's payment plans and payment documents into ФинансовыйПоказатель figures.
 * Each figure carries a ФинансовоеИзмерение, a source (procurement or contract) and a sum, and
 * zero sums are dropped. The two factories choose how a plan's or payment's year becomes a
 * ФинансовыйПериод: by actual year, or folded into the budget year. ПланСУчетомФактаCalculator
 * then consumes the contract plan with the payments, placing paid amounts where they were paid and
 * keeping the unpaid rest of the plan under its own dimension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.Контракты
{
    public class ФинансовыеПоказателиCalculator
    {
        private readonly Закупка закупка;
        /// <summary>
        /// Set only by the two factories; the constructor is private, so every instance has a
        /// period function.
        /// </summary>
        private Func<int, ЧастьГода, int, ФинансовыйПериод> CreateПериод;

        private ФинансовыеПоказателиCalculator(Закупка закупка)
        {
            this.закупка = закупка;
        }

        public static ФинансовыеПоказателиCalculator ПоФактическойОплате(Закупка закупка)
        {
            return new ФинансовыеПоказателиCalculator(закупка)
            {
                CreateПериод = ФинансовыйПериодПоФактическойОплате
            };
        }

        public static ФинансовыеПоказателиCalculator ПоИспользуемомуБюджету(Закупка закупка)
        {
            return new ФинансовыеПоказателиCalculator(закупка)
            {
                CreateПериод = ФинансовыйПериодПоИспользуемомуБюджету
            };
        }

        /// <summary>
        /// No contract and no prospect of one gives nothing. A contract with an explicitly
        /// specified payment plan gives that plan reduced by payments. In every other case,
        /// including a missing contract that may still be concluded, the procurement's own plans
        /// are used.
        /// </summary>
        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатЗакупокСУчетомПланаОплатКонтрактаИОплат()
        {
            var контракт = закупка.Контракт;
            if (контракт == null && закупка.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен)
            {
                return new List<ФинансовыйПоказатель>();
            }
            if (контракт != null && контракт.ExplicitSpecifiedПланОплаты != null && контракт.ExplicitSpecifiedПланОплаты.Any())
            {
                return GetПоказателиПланаОплатКонтрактаСУчетомОплат();
            }
            return GetПоказателиПланаОплатЗакупок();
        }

        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатЗакупок()
        {
            // Each plan yields one figure per non-zero per-period amount, all sourced as Закупка;
            // ToList builds new figure objects on every call.
            return закупка.GetПланыОплаты().SelectMany(x => x.СуммыПоПериодам.Where(y => y.Сумма != 0).Select(элементЛимита => CreateФинансовыйПоказатель(x, элементЛимита, ФинансовыйИсточник.Закупка))).ToList();
        }
        /// <summary>
        /// Same as above, but only for plans explicitly specified in the procurement planning, not
        /// whatever GetПланыОплаты returns.
        /// </summary>
        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатЗакупокExplicit()
        {
            return закупка.ПланированиеЗакупки.GetПланыОплатыExplicitlySpecified().SelectMany(x => x.СуммыПоПериодам.Where(y => y.Сумма != 0).Select(элементЛимита => CreateФинансовыйПоказатель(x, элементЛимита, ФинансовыйИсточник.Закупка))).ToList();
        }

        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатПоКонтрактам()
        {
            if (закупка.Контракт == null)
            {
                return new List<ФинансовыйПоказатель>();
            }

            return закупка.Контракт.GetПланыОплаты().SelectMany(x => x.СуммыПоПериодам.Where(y => y.Сумма != 0).Select(элементЛимита => CreateФинансовыйПоказатель(x, элементЛимита, ФинансовыйИсточник.Контракт))).ToList();
        }

        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатПоКонтрактамExplicit()
        {
            if (закупка.Контракт == null)
            {
                return new List<ФинансовыйПоказатель>();
            }

            return закупка.Контракт.GetПланыОплатыExplicit().SelectMany(x => x.СуммыПоПериодам.Where(y => y.Сумма != 0).Select(элементЛимита => CreateФинансовыйПоказатель(x, элементЛимита, ФинансовыйИсточник.Контракт))).ToList();
        }

        public IEnumerable<ФинансовыйПоказатель> GetПоказателиФактическойОплатыПоКонтрактам()
        {
            if (закупка.Контракт == null)
            {
                return new List<ФинансовыйПоказатель>();
            }

            // Each payment document yields at most one figure, and a document with a zero sum
            // yields none.
            return закупка.Контракт.GetДокументыОбОплате().SelectMany(SelectПоказатели).ToList();
        }

        IEnumerable<ФинансовыйПоказатель> SelectПоказатели(ДокументОбОплате оплата)
        {
            // Wrapping the single limit element in a list lets the zero filter and the mapping
            // follow the same LINQ shape as the plan methods.
            return new List<ЭлементЛимита> {оплата.GetЭлементЛимита()}.Where(y => y.Сумма != 0)
                                                             .Select(элементЛимита => CreateФинансовыйПоказатель(оплата, элементЛимита));
        }

        private ФинансовыйПоказатель CreateФинансовыйПоказатель(ПланОплаты планОплаты, ЭлементЛимита элементЛимита, ФинансовыйИсточник источник)
        {
            // The period comes from the factory-chosen function, while the budget year is also
            // stored on the dimension unchanged.
            var период = CreateПериод(планОплаты.Год, элементЛимита.ЧастьГода, планОплаты.Бюджет);
            var измерение = new ФинансовоеИзмерение(закупка.Заказчик, планОплаты.КБК, планОплаты.ИсточникФинансирования, планОплаты.Подразделение, период, планОплаты.Бюджет);
            return new ФинансовыйПоказатель(измерение, источник, элементЛимита.Сумма);
        }

        /// <summary>
        /// Ignores the budget year: the plan or payment year and part of the year are kept as they
        /// are.
        /// </summary>
        private static ФинансовыйПериод ФинансовыйПериодПоФактическойОплате(int год, ЧастьГода частьГода, int годБюджета)
        {
            return new ФинансовыйПериод(год, частьГода);
        }

        /// <summary>
        /// A plan keeps its own part of the year only inside its budget year. A plan for year Y+1
        /// under budget Y lands in (Y, ЧастьГода.ВесьГод).
        /// </summary>
        private static ФинансовыйПериод ФинансовыйПериодПоИспользуемомуБюджету(int год, ЧастьГода частьГода, int годБюджета)
        {
            if (год == годБюджета)
            {
                return new ФинансовыйПериод(год, частьГода);
            }
            // Any year other than the budget year, earlier as well as later, is folded into the
            // whole budget year.
            return new ФинансовыйПериод(годБюджета, ЧастьГода.ВесьГод);
        }

        private ФинансовыйПоказатель CreateФинансовыйПоказатель(ДокументОбОплате оплата, ЭлементЛимита элементЛимита)
        {
            // A payment's year is the calendar year of its document date, and payment figures are
            // always sourced as Контракт.
            var период = CreateПериод(оплата.Дата.Year, элементЛимита.ЧастьГода, оплата.Бюджет);
            var измерение = new ФинансовоеИзмерение(закупка.Заказчик, оплата.КБК, оплата.ИсточникФинансирования, оплата.Подразделение, период, оплата.Бюджет);
            return new ФинансовыйПоказатель(измерение, ФинансовыйИсточник.Контракт, элементЛимита.Сумма);
        }

        /// <summary>
        /// Order of preference: an explicit contract plan, then explicit procurement plans, then
        /// whatever plan the contract returns, and finally the explicit procurement plans again,
        /// which holds when there is no contract.
        /// </summary>
        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатЗакупкиСЗаменойНаПланОплатКонтракта()
        {
            if (закупка.Контракт != null && закупка.Контракт.ExplicitSpecifiedПланОплаты.Count > 0)
            {
                return GetПоказателиПланаОплатПоКонтрактам();
            }
            if (закупка.ExplicitSpecifiedПланированиеЗакупки != null && закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Count > 0)
            {
                return GetПоказателиПланаОплатЗакупокExplicit();
            }
            if (закупка.Контракт != null)
            {
                return GetПоказателиПланаОплатПоКонтрактам();
            }
            
            return GetПоказателиПланаОплатЗакупокExplicit();
        }

        /// <summary>
        /// Both inputs are freshly built lists of new figures, so the in-place sum changes made by
        /// the calculator do not leak into other calls.
        /// </summary>
        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплатКонтрактаСУчетомОплат()
        {
            var расчета = new ПланСУчетомФактаCalculator();

            var планыОплат = расчета.CalculateПланСУчетомФакта(GetПоказателиПланаОплатПоКонтрактам(), ФинансовыйИсточник.Контракт, GetПоказателиФактическойОплатыПоКонтрактам());
            return планыОплат.ToList();
        }

        /// <summary>
        /// Concatenates procurement and contract figures without merging equal dimensions.
        /// </summary>
        public IEnumerable<ФинансовыйПоказатель> GetПоказателиПланаОплат()
        {
            var res = new List<ФинансовыйПоказатель>();
            var показателиЗакупок = GetПоказателиПланаОплатЗакупок();
            res.AddRange(показателиЗакупок);
            var показателиКонтракта = GetПоказателиПланаОплатПоКонтрактам();
            res.AddRange(показателиКонтракта);
            return res;
        }
    }

    /// <summary>
    /// Consumes payment facts against plan figures: each fact takes money from the nearest
    /// remaining plans, books it under the fact's dimension and removes a plan once it reaches
    /// zero. Any fact amount left over once no plan remains is booked in full under the fact's
    /// dimension, and plan remainders are added under their own dimensions.
    /// </summary>
    class ПланСУчетомФактаCalculator
    {
        public IEnumerable<ФинансовыйПоказатель> CalculateПланСУчетомФакта(IEnumerable<ФинансовыйПоказатель> планы, ФинансовыйИсточник финансовыйИсточник, IEnumerable<ФинансовыйПоказатель> факты)
        {
            // The lists are copied, so removals stay local, but the figure objects are shared, and
            // their Сумма values are reduced in place.
            var итоговыеПоказатели = new List<ФинансовыйПоказатель>(планы);
            var показатели = new List<ФинансовыйПоказатель>(факты);
            var новыеИтоговыеПланы = new List<ФинансовыйПоказатель>();

            foreach (var показатель in показатели)
            {
                // Only a positive fact is consumed; a fact with a zero or negative sum is skipped
                // and adds nothing to the result.
                while (показатель.Сумма > 0)
                {
                    var найденныйПоказатель = GetНаименееОтдаленныйПоказательОтДанного(показатель, итоговыеПоказатели);
                    // No plan is left, so the fact's whole remaining sum goes under its own
                    // dimension.
                    if (найденныйПоказатель == null)
                    {
                        var найденныйИтогВНовыхПланах = GetOrCreateПоказательПоИзмерению(показатель.ФинансовоеИзмерение, финансовыйИсточник, новыеИтоговыеПланы);
                        найденныйИтогВНовыхПланах.Сумма += показатель.Сумма;
                        показатель.Сумма = 0;
                        break;
                    }

                    // Example: a fact of 100 against a nearest plan of 60 moves 60 to the fact's
                    // dimension, and the fact keeps 40. The plan reaches 0 and is removed, and the
                    // next pass takes the 40 from the next nearest plan.
                    var апдейт = Math.Min(найденныйПоказатель.Сумма, показатель.Сумма);

                    var итогВНовых = GetOrCreateПоказательПоИзмерению(показатель.ФинансовоеИзмерение, финансовыйИсточник, новыеИтоговыеПланы);

                    показатель.Сумма -= апдейт;
                    найденныйПоказатель.Сумма -= апдейт;
                    итогВНовых.Сумма += апдейт;

                    if (найденныйПоказатель.Сумма == 0)
                    {
                        итоговыеПоказатели.Remove(найденныйПоказатель);
                    }
                }

            }

            // Unpaid plan remainders keep their own dimensions, merging with paid amounts where
            // the dimensions are equal.
            foreach (var показатель in итоговыеПоказатели)
            {
                var найденныйИтогВНовыхПланах = GetOrCreateПоказательПоИзмерению(показатель.ФинансовоеИзмерение, финансовыйИсточник, новыеИтоговыеПланы);
                найденныйИтогВНовыхПланах.Сумма += показатель.Сумма;
            }

            return новыеИтоговыеПланы;
        }

        private ФинансовыйПоказатель GetOrCreateПоказательПоИзмерению(ФинансовоеИзмерение измерение, ФинансовыйИсточник финансовыйИсточник, List<ФинансовыйПоказатель> показатели)
        {
            // Results merge by plain Equals on the dimension, not by the containment rules used
            // for totals.
            var найденныйПоказатель = показатели.FirstOrDefault(x => Equals(измерение, x.ФинансовоеИзмерение));
            if (найденныйПоказатель == null)
            {
                найденныйПоказатель = new ФинансовыйПоказатель(измерение, финансовыйИсточник, 0);
                показатели.Add(найденныйПоказатель);
            }
            return найденныйПоказатель;
        }

        private ФинансовыйПоказатель GetНаименееОтдаленныйПоказательОтДанного(ФинансовыйПоказатель данный, IEnumerable<ФинансовыйПоказатель> показатели)
        {
            ФинансовыйПоказатель наименееОтдаленный = null;
            // The start value exceeds any reachable distance (at most 1+2+3+9 = 15), and the
            // strict comparison keeps the earliest plan on a tie.
            int отдаленность = 99999;
            foreach (var показатель in показатели)
            {
                var текущаяОтдаленность = ОтдаленностьФинансовыхИзмерений(данный.ФинансовоеИзмерение, показатель.ФинансовоеИзмерение);
                if (текущаяОтдаленность < отдаленность)
                {
                    наименееОтдаленный = показатель;
                    отдаленность = текущаяОтдаленность;
                }
            }
            return наименееОтдаленный;
        }

        /// <summary>
        /// Weights are 1 for period, 2 for subdivision, 3 for funding source, and for КБК 4, or 9
        /// when exactly one side is null. Example: differing period and subdivision give 3, which
        /// ties with a plan differing only in source.
        /// </summary>
        private int ОтдаленностьФинансовыхИзмерений(ФинансовоеИзмерение измерение1, ФинансовоеИзмерение измерение2)
        {
            int отдаленность = 0;
            if (!Equals(измерение1.Период, измерение2.Период))
            {
                отдаленность += 1;
            }
            if (!Equals(измерение1.Подразделение, измерение2.Подразделение))
            {
                отдаленность += 2;
            }
            if (!Equals(измерение1.ИсточникФинансирования, измерение2.ИсточникФинансирования))
            {
                отдаленность += 3;
            }
            if (измерение1.КБК == null || измерение2.КБК == null)
            {
                if (измерение1.КБК != измерение2.КБК)
                {
                    отдаленность += 9;
                }
            }
            else if (!КБКHelper.КодКБКEquals(измерение1.КБК, измерение2.КБК))
            {
                отдаленность += 4;
            }
            return отдаленность;
        }
    }
}
