/*
 * Scores how closely two procurement records match and finds matching pairs between two
 * procurement lists. SmartЗакупкаComparer chooses a scoring path for each pair. Differing known
 * laws give 0. Contracts on both sides use the contract comparer, multiplied by the notice
 * comparer when both sides carry explicit planning data. Otherwise the notice comparer or a shared
 * registry number decides. ЗакупкаComparer reuses the greedy pairing of FuzzyPairSearcher and
 * narrows the leftover host records to those whose customer and publication year occur among the
 * incoming records.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Utilities.WeightedComparer
{
    /// <summary>
    /// Производит сравнение закупок для их объединения. Закупки разных законов не совпадают.
    /// При наличии контрактов сравниваются контракты (и извещения, если они указаны),
    /// иначе сравниваются извещения или реестровые номера интеграции
    /// </summary>
    public class SmartЗакупкаComparer : IWeightedComparer<Закупки.Закупка>
    {
        /// <summary>
        /// Each instance builds its own notice and contract comparers from the factory.
        /// </summary>
        IWeightedComparer<Закупки.Закупка> comparerИзвещения = ЗакупкаWeightedComparerFactory.CreateDefaultComparerИзвещения();
        IWeightedComparer<Закупки.Закупка> comparerКонтракта = ЗакупкаWeightedComparerFactory.CreateDefaultComparerКонтракта();

        public float FuzzyEquals(Закупки.Закупка left, Закупки.Закупка right)
        {
            // do not match Закупки FZ44 and Закупки FZ223
            var isLeftEssential =
                left.СпособЗакупки != null &&
                    right.СпособЗакупки != null &&
                    left.СпособЗакупки.Закон != Закон.НеУказан &&
                    right.СпособЗакупки.Закон != Закон.НеУказан;
            // A law mismatch counts only when both sides have a procurement method with a
            // specified law. In every other case the comparison falls through to the later checks.
            if (isLeftEssential && left.СпособЗакупки.Закон != right.СпособЗакупки.Закон)
            {
                return 0;
            }

            if (left.Контракт != null && right.Контракт != null)
            {
                var resultКонтракт = comparerКонтракта.FuzzyEquals(left, right);

                // контракты есть в обоих закупках, проверяем их объявления если они указаны
                if (left.ExplicitSpecifiedПланированиеЗакупки != null && right.ExplicitSpecifiedПланированиеЗакупки != null)
                {
                    var resultИзвещение = comparerИзвещения.FuzzyEquals(left, right);

                    // Multiplying requires both aspects to agree: contract 0.9 and notice 0.5 give
                    // 0.45, and a zero on either side gives zero.
                    return resultКонтракт*resultИзвещение;
                }

                return resultКонтракт;
            }

            //постановка на публикацию без контакта
            if (left.ExplicitSpecifiedПланированиеЗакупки != null && right.ExplicitSpecifiedПланированиеЗакупки != null)
            {
                return comparerИзвещения.FuzzyEquals(left, right);
            }

            var lRet = left.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
            var rRet = right.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
            // Both values being null does not count as a match. An equal, present registry number
            // gives 1 outright; otherwise the notice comparer decides.
            if (lRet == rRet && rRet != null)
            {
                return 1;
            }

            return comparerИзвещения.FuzzyEquals(left, right);
        }
    }

    /// <summary>
    /// Производит поиск пар совпадающих закупок для их объединения
    /// </summary>
    public class ЗакупкаComparer : FuzzyPairSearcher<Закупки.Закупка>
    {
        public ЗакупкаComparer([NotNull] IList<Закупки.Закупка> hostList, IWeightedComparer<Закупки.Закупка> comparer) : base(hostList, comparer)
        {
        }

        protected override FuzzyPairSearcherResult<Закупки.Закупка> CreateCompareResultList(IEnumerable<Закупки.Закупка> закупкиИзООС, IEnumerable<FuzzyCompareResult<Закупки.Закупка>> resultPairs,
            IEnumerable<Закупки.Закупка> remainingInList, IEnumerable<Закупки.Закупка> remainingHostList)
        {
            //Готовим выходные данные
            var result = new FuzzyPairSearcherResult<Закупки.Закупка>();
            // The pairs are kept unchanged, and the incoming leftovers are copied unfiltered
            // below.
            result.AddRange(resultPairs);

            // сужаем замены которые можно сделать после анализа совпадений
            var спзЗаказчиков = закупкиИзООС.Select(z => z.Заказчик.РеестровыйНомерВСПЗ).Distinct().ToList();
            var годыПубликации = закупкиИзООС.Where(z => z.ПланированиеЗакупки.ДатаПубликации != null)
                .Select(z => z.ПланированиеЗакупки.ДатаПубликации.Value.Year).Distinct().ToList();
            // Host leftovers without a publication date are dropped. Host leftovers whose customer
            // or publication year does not appear among the incoming records are dropped too. The
            // filter is lazy and runs when AddRange enumerates it.
            var remainingHostListFiltered =
                remainingHostList.Where(z => спзЗаказчиков.Contains(z.Заказчик.РеестровыйНомерВСПЗ))
                    .Where(z => z.ПланированиеЗакупки.ДатаПубликации != null)
                    .Where(z => годыПубликации.Contains(z.ПланированиеЗакупки.ДатаПубликации.Value.Year));

            result.RemainingInList.AddRange(remainingInList);
            result.RemainingHostList.AddRange(remainingHostListFiltered);
            return result;
        }
    }
}
