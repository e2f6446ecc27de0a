using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Costs.Domain.Utilities.WeightedComparer
{
    /// <summary>
    /// Утилитные методы для BaseComparer
    /// </summary>
    public static class WeightedComparer
    {
        /// <summary>
        /// Создать компарер, использующий Default <see cref="EqualityComparer{TMember}.Default"/> компарер для типа значений <typeparamref name="T"/>
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public static IWeightedComparer<T> Default<T>()
        {
            return new DefaultWeightedComparer<T>();
        }

        /// <summary>
        /// Создать компарер, использующий переданный компарер
        /// </summary>
        public static IWeightedComparer<T> FromEqualityComparer<T>(IEqualityComparer<T> equalityComparer)
        {
            return new DefaultWeightedComparer<T>(equalityComparer);
        }

        /// <summary>
        /// Создать компарер для структуры
        /// </summary>
        public static StructuredWeightedComparer<T> Structure<T>()
        {
            return new StructuredWeightedComparer<T>();
        }

        /// <summary>
        /// Создать компарер для списка объектов
        /// </summary>
        /// <param name="itemComparer">Компарер для типа значений <typeparamref name="T"/> (если не указан используется Default <see cref="EqualityComparer{TMember}.Default"/>)</param>
        public static IWeightedComparer<IEnumerable<T>> Collection<T>(IWeightedComparer<T> itemComparer = null)
        {
            return new CollectionWeightedComparer<T>(itemComparer);
        }

        /// <summary>
        /// Создать компарер для списка объектов
        /// </summary>
        /// <param name="itemComparer">Компарер для типа значений <typeparamref name="T"/></param>
        public static IWeightedComparer<IEnumerable<T>> Collection<T>([NotNull]IEqualityComparer<T> itemComparer)
        {
            if (itemComparer == null)
                throw new ArgumentNullException("itemComparer");
            return new CollectionWeightedComparer<T>(FromEqualityComparer(itemComparer));
        }

        /// <summary>
        /// Создать компарер, использующий компарер <paramref name="ifTrueComparer"/> если <paramref name="condition"/>
        /// является истиной, <paramref name="ifFalseComparer"/> - если ложью для типа значений <typeparamref name="T"/>
        /// </summary>
        /// <param name="ifTrueComparer">case <paramref name="condition"/> is true</param>
        /// <param name="ifFalseComparer">case <paramref name="condition"/> is false</param>
        public static IWeightedComparer<T> Conditional<T>(
            [NotNull]Func<T, T, bool> condition,
            [NotNull]IWeightedComparer<T> ifTrueComparer, [NotNull]IWeightedComparer<T> ifFalseComparer)
        {
            return new ConditionalComparer<T>(condition, ifTrueComparer, ifFalseComparer);
        }

        /// <summary>
        /// Создать компарер используя lambda выражения
        /// </summary>
        public static IWeightedComparer<T> Lambda<T>([NotNull]Func<T, T, float> lambda)
        {
            return new LambdaComparer<T>(lambda);
        }

        /// <summary>
        /// Компарер по умолчанию
        /// </summary>
        private sealed class DefaultWeightedComparer<TMember> : IWeightedComparer<TMember>
        {
            private readonly IEqualityComparer<TMember> _equalityComparer;

            public DefaultWeightedComparer(IEqualityComparer<TMember> equalityComparer = null)
            {
                _equalityComparer = equalityComparer ?? EqualityComparer<TMember>.Default;
            }

            /// <summary>
            /// Получить степень совпадения двух объектов (выраженный в процентах от 0 до 1),
            /// где 0 - 0% - нет совпадений, 0.5 - 50% совпадения, 1 - 100% совпадения.
            /// </summary>
            public float FuzzyEquals(TMember left, TMember right)
            {
                return _equalityComparer.Equals(left, right) ? 1.0f : 0.0f;
            }
        }

        /// <summary>
        /// Производит расчет совпадения объектов с весами.
        /// Стоит понимать что все расчеты производятся не относительно структуры данных.
        /// а относительно объекта. Вес членов сложного объекта <typeparamref name="T"/> определяется не на основе 
        /// всех возможных членов объекта, а лишь добавленных через AddMember
        /// </summary>
        public sealed class StructuredWeightedComparer<T> : IWeightedComparer<T>
        {
            private readonly List<CompareMemberInfo> _members = new List<CompareMemberInfo>();

            private float _overallWeight = 0f;

            /// <summary>
            /// Получить степень совпадения двух объектов (выраженный в процентах от 0 до 1),
            /// где 0 - 0% - нет совпадений, 0.5 - 50% совпадения, 1 - 100% совпадения.
            /// </summary>
            public float FuzzyEquals(T left, T right)
            {
                // The same reference, including both null, counts as a full match before the
                // member list is checked.
                if (ReferenceEquals(left, right)) return 1.0f;
                if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return 0.0f;
                // With no members the weight sum is zero and the division below would not give a
                // meaningful result, so this fails early.
                if (_members.Count == 0) throw new InvalidOperationException("No members added");

                float result = 0;
                foreach (var compareMemberInfo in _members)
                {
                    result += compareMemberInfo.Equals(left, right) ;
                }

                // The weights are normalised by their sum. For example, weights 2 and 1 with
                // member scores 1 and 0.5 give (2*1 + 1*0.5)/3 ≈ 0.83.
                return result / _overallWeight;
            }

            /// <summary>
            /// Добавление члена для проверки
            /// </summary>
            public StructuredWeightedComparer<T> AddMember<TMember>([NotNull] Func<T, TMember> getter, float relativeWeight, IEqualityComparer<TMember> comparer)
            {
                // A null equality comparer falls back to default equality for the member type.
                return AddMember(getter, relativeWeight,
                    comparer == null ? WeightedComparer.Default<TMember>() : WeightedComparer.FromEqualityComparer(comparer));
            }

            /// <summary>
            /// Добавление члена для проверки
            /// </summary>
            public StructuredWeightedComparer<T> AddMember<TMember>([NotNull] Func<T, TMember> getter, float relativeWeight, IWeightedComparer<TMember> comparer = null)
            {
                if (getter == null)
                    throw new ArgumentNullException("getter");

                // Positive weights keep _overallWeight above zero, so the division in FuzzyEquals
                // stays defined.
                if (relativeWeight <= 0)
                    throw new ArgumentOutOfRangeException("relativeWeight", "relativeWeight должен быть больше 0");

                _members.Add(new CompareMemberInfo<TMember>
                {
                    Getter = getter,
                    RelativeWeight = relativeWeight,
                    Comparer = comparer ?? WeightedComparer.Default<TMember>()
                });

                // Weights only accumulate; a member added later changes the share of every earlier
                // member.
                _overallWeight += relativeWeight;

                return this;
            }

            private abstract class CompareMemberInfo
            {
                public abstract float Equals(T left, T right);
            }

            private sealed class CompareMemberInfo<TMember> : CompareMemberInfo
            {
                public float RelativeWeight;
                public Func<T,TMember> Getter;
                public IWeightedComparer<TMember> Comparer;

                public override float Equals(T left, T right)
                {
                    return RelativeWeight*Comparer.FuzzyEquals(Getter(left), Getter(right));
                }
            }
        }

        /// <summary>
        /// Производит расчет совпадения коллекций атомарных объектов.
        /// </summary>
        private sealed class CollectionWeightedComparer<T> : IWeightedComparer<IEnumerable<T>>
        {
            private readonly IWeightedComparer<T> _itemComparer;

            public CollectionWeightedComparer(IWeightedComparer<T> itemComparer)
            {
                _itemComparer = itemComparer ?? WeightedComparer.Default<T>();
            }

            public float FuzzyEquals(IEnumerable<T> left, IEnumerable<T> right)
            {
                if (ReferenceEquals(left, right)) return 1.0f;
                if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return 0.0f;

                // The input is buffered once so indexing works and a lazy sequence is not
                // enumerated again for each cell.
                var leftList = left as IList<T> ?? left.ToList();
                var leftCount = leftList.Count;
                var rightList = right as IList<T> ?? right.ToList();
                var rightCount = rightList.Count;
                // Two empty collections match fully; an empty one against a non-empty one scores
                // 0.
                if (leftCount == 0)
                    return (rightCount == 0) ? 1 : 0;

                if (rightCount == 0)
                    return 0;

                var countMax = Math.Max(leftCount, rightCount);                
                // Dividing by the larger count penalises a difference in size: 2 perfect matches
                // out of 3 items scores 2/3 ≈ 0.67.
                var itemWeight = 1f / countMax;

                var leftMatched = new bool[leftCount];
                var rightMatched = new bool[rightCount];                

                var equalityMatrix = new float[leftCount, rightCount];
                for (int i = 0; i < leftCount; i++)
                {
                    for (int j = 0; j < rightCount; j++)
                    {
                        equalityMatrix[i, j] = _itemComparer.FuzzyEquals(leftList[i], rightList[j]);
                    }                   
                }

                float result = 0;

                while (true)
                {
                    ////search the elements with maximum similarity in the matrix of similarities
                    //// at first run it's practically left,0<->right,0.
                    //// at second run left,0 and right,0 is excluded from the search, so the pair with
                    //// maximum similarity is choosen from the remained elements
                    //// and so on
                    //// after the loop the best matching of the sequences is found
                    float maxFoundSimmularity = float.NegativeInfinity;
                    int f = 0;
                    int g = 0;

                    for (int i = 0; i < leftCount; i++)
                    {
                        if (!leftMatched[i])
                        {
                            for (int j = 0; j < rightCount; j++)
                            {
                                if (!rightMatched[j])
                                {
                                    // Zero-score pairs still get matched here, since any value
                                    // beats negative infinity; they simply add nothing to the
                                    // result.
                                    if (equalityMatrix[i, j] > maxFoundSimmularity)
                                    {
                                        maxFoundSimmularity = equalityMatrix[i, j];
                                        f = i;
                                        g = j;
                                    }
                                }
                            }
                        }
                    }

                    //// no more elements usable in the matrix
                    if (float.IsNegativeInfinity(maxFoundSimmularity))
                        break;

                    leftMatched[f] = true;
                    rightMatched[g] = true;
                    
                    // The result stays within 0..1 only while the item comparer returns values in
                    // that range.
                    result += equalityMatrix[f,g]*itemWeight;
                }

                return result;
            }
        }

        private sealed class LambdaComparer<T> : IWeightedComparer<T>
        {
            private readonly Func<T, T, float> _lambda;

            public LambdaComparer(Func<T, T, float> lambda)
            {
                if(lambda == null)
                    throw new ArgumentNullException("lambda");
                _lambda = lambda;
            }

            public float FuzzyEquals(T left, T right)
            {
                // The lambda's result is not range-checked; values outside 0..1 will make
                // FuzzyCompareResult throw if they reach it.
                return _lambda(left, right);
            }
        }

        private sealed class ConditionalComparer<T> : IWeightedComparer<T>
        {
            private readonly IWeightedComparer<T> _ifTrueComparer;
            private readonly IWeightedComparer<T> _ifFalseComparer;
            private readonly Func<T, T, bool> _condition;

            public ConditionalComparer([NotNull]Func<T, T, bool> condition, [NotNull]IWeightedComparer<T> ifTrueComparer,
                [NotNull]IWeightedComparer<T> ifFalseComparer)
            {
                if (condition == null)
                    throw new ArgumentNullException("condition");
                _condition = condition;

                if (ifTrueComparer == null)
                    throw new ArgumentNullException("ifTrueComparer");
                _ifTrueComparer = ifTrueComparer;

                if (ifFalseComparer == null)
                    throw new ArgumentNullException("ifFalseComparer");
                _ifFalseComparer = ifFalseComparer;
            }

            public float FuzzyEquals(T left, T right)
            {
                // The condition picks exactly one comparer; the other is not called.
                return _condition(left, right)
                    ? _ifTrueComparer.FuzzyEquals(left, right)
                    : _ifFalseComparer.FuzzyEquals(left, right);
            }
        }
    }
}
