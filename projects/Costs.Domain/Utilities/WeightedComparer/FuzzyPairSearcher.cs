/*
 * Pairs the items of an incoming sequence with the items of a fixed host sequence by greedy
 * best-first matching on scores from an IWeightedComparer. FindPairs scores every (incoming, host)
 * combination into a FuzzyCompareMatrix. It then repeatedly takes the highest remaining score as a
 * pair and drops that incoming row, and also the host column unless repeats are allowed.
 * FuzzyCompareResult carries one pair with its score, kept within 0..1. FuzzyPairSearcherResult
 * lists the pairs plus the items left unmatched on each side, and the overridable
 * CreateCompareResultList assembles it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Costs.Domain.Utilities.WeightedComparer
{
    /// <summary>
    /// Результат сравнения двух объектов
    /// </summary>
    /// <typeparam name="T">Тип объектов</typeparam>
    public class FuzzyCompareResult<T>
    {
        /// <summary>
        /// Leaves both objects at their defaults and the conformity at 0.
        /// </summary>
        public FuzzyCompareResult()
        {
        }

        public FuzzyCompareResult(T hostObject, T inObject, float conformity)
        {
            // Bounds are inclusive, so 0 and 1 are accepted and 1.01 throws.
            if (conformity < 0 || conformity > 1)
            {
                throw new ArgumentOutOfRangeException("conformity");
            }

            HostObject = hostObject;
            InObject = inObject;
            _conformity = conformity;
        }

        private float _conformity;

        /// <summary>
        /// Сравниваемый объект
        /// </summary>
        public T HostObject { get; private set; }

        /// <summary>
        /// Объект с которым сравнивают
        /// </summary>
        public T InObject { get; private set; }

        /// <summary>
        /// Степень совпадения
        /// </summary>
        public float Conformity
        {
            get { return _conformity; }
            set
            {
                if (value < 0 || value > 1)
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                _conformity = value;
            }
        }
    }

    /// <summary>
    /// Find Pairs Searcher
    /// </summary>
    public class FuzzyPairSearcher<T> : IFuzzyPairSearcher<T>
    {
        /// <summary>
        /// The host sequence is kept as given and is enumerated again on each FindPairs call.
        /// </summary>
        public FuzzyPairSearcher([NotNull]IEnumerable<T> hostList, IWeightedComparer<T> comparer)
        {
            if (hostList == null)
                throw new ArgumentNullException("hostList");
            this.hostList = hostList;

            if (comparer == null)
                throw new ArgumentNullException("comparer");

            _comparer = comparer;
        }

        private IEnumerable<T> HostList
        {
            get { return hostList; }
        }

        [NotNull]
        public FuzzyPairSearcherResult<T> FindPairs([CanBeNull] IEnumerable<T> inList, bool allowRepeats)
        {
            // Copied into a new list at the start of every call, so matching works on a snapshot
            // of the hosts.
            IList<T> remainingHostList = new List<T>(HostList);

            // With nothing incoming, no pairs are produced and every host item is reported as
            // remaining.
            if (inList == null || !inList.Any())
            {
                var result0 = new FuzzyPairSearcherResult<T>();
                result0.RemainingHostList.AddRange(remainingHostList);
                return result0;
            }

            var resultPairs = new List<FuzzyCompareResult<T>>();

            //Формируем матрицу степени совпадения объектов для сравнения
            var inRemaining = inList.ToList();
            var hostRemaining = remainingHostList.ToList();
            // Rows stand for incoming items and columns for host items, so matrix[i, j] scores
            // incoming i against host j.
            var matrix = new FuzzyCompareMatrix(inRemaining.Count, hostRemaining.Count);

            for (var i = 0; i < inRemaining.Count; i++)
            {
                var archivePositionItem = inRemaining[i];

                for (var j = 0; j < hostRemaining.Count; j++)
                {
                    matrix[i, j] = CalculateConformity(hostRemaining[j], archivePositionItem);
                }
            }

            //Находим максимально совпадающие объекты
            const float maxConformity = 1f;
            // Stops as soon as either side runs out of unmatched items.
            while (matrix.RowCount > 0 && matrix.ColumnCount > 0)
            {
                var maxCoords = matrix.GetCoordsWithMaxValue();
                // The found value is the maximum, so once it is zero or below nothing positive is
                // left. Items with no similarity are never paired and stay in the remaining lists.
                if (maxCoords.Value <= 0.0f) break;

                // Math.Min caps comparer scores above 1 so the range check in the constructor does
                // not throw. Negative scores cannot reach this line because of the break above.
                resultPairs.Add(new FuzzyCompareResult<T>(hostRemaining[maxCoords.ColumnIndex], inRemaining[maxCoords.RowIndex],
                    Math.Min(maxCoords.Value, maxConformity)));

                //Удаляем строку
                inRemaining.RemoveAt(maxCoords.RowIndex);

                // The inRemaining list and the matrix rows are removed at the same index, which
                // keeps list positions aligned with matrix rows. With host [A] and incoming [x, y]
                // both scoring 0.9 against A, allowRepeats yields (A,x) and (A,y). Otherwise only
                // (A,x) is paired and y stays remaining.
                if (allowRepeats)
                {
                    matrix.RemoveRow(maxCoords.RowIndex);
                }
                else
                {
                    //Удаляем строку и столбец
                    hostRemaining.RemoveAt(maxCoords.ColumnIndex);
                    // The host list and the column are removed together for the same alignment
                    // reason as the rows.
                    matrix.RemoveRowAndColumn(maxCoords.RowIndex, maxCoords.ColumnIndex);
                }
            }

            // The original incoming sequence is passed along so overrides can inspect it.
            var result = CreateCompareResultList(inList, resultPairs, inRemaining, hostRemaining);

            return result;
        }

        /// <summary>
        /// Создать результат сравнения
        /// </summary>
        [NotNull]
        protected virtual FuzzyPairSearcherResult<T> CreateCompareResultList(IEnumerable<T> закупкиИзООС,
            IEnumerable<FuzzyCompareResult<T>> resultPairs,
            IEnumerable<T> remainingInList, IEnumerable<T> remainingHostList)
        {
            //Готовим выходные данные
            var result = new FuzzyPairSearcherResult<T>();
            // The base version ignores the first parameter and copies the pairs and both leftover
            // lists unchanged.
            result.AddRange(resultPairs);
            result.RemainingInList.AddRange(remainingInList);
            result.RemainingHostList.AddRange(remainingHostList);
            return result;
        }

        /// <summary>
        /// Рассчитать совпадение объектов
        /// </summary>
        private float CalculateConformity([NotNull] T left, [NotNull] T right)
        {
            // The host item is always passed as the left argument and the incoming item as the
            // right.
            return _comparer.FuzzyEquals(left, right);
        }

        [NotNull]private readonly IWeightedComparer<T> _comparer;

        /// <summary>
        /// Объекты в которых ищем
        /// </summary>
        [NotNull]private readonly IEnumerable<T> hostList;
    }

    /// <summary>
    /// A list of the found pairs, plus the unmatched items of each side in separate lists.
    /// </summary>
    public class FuzzyPairSearcherResult<T> : List<FuzzyCompareResult<T>>
    {
        public List<T> RemainingInList
        {
            get { return remainingInList; }
        }

        public List<T> RemainingHostList
        {
            get { return remainingHostList; }
        }

        /// <summary>
        /// Goes through the validating constructor, so conformity must lie within 0..1.
        /// </summary>
        public void Add(T left, T right, float conformity)
        {
            base.Add(new FuzzyCompareResult<T>(left, right, conformity));
        }

        private readonly List<T> remainingInList = new List<T>();
        private readonly List<T> remainingHostList = new List<T>();
    }
}
