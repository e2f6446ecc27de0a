using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary> Добавляет методы расширения для <see cref="IEnumerable{T}"/>.</summary>
    public static class EnumerableExtensions
    {
        /// <summary> Прыверяет пустую ли последовательность.</summary>
        /// <typeparam name="T"> Тип элемента последовательности.</typeparam>
        /// <param name="source"> Последовательность элементов для прыоверки.</param>
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            // Any stops after the first element, so only one item is pulled from the source. A
            // null source throws ArgumentNullException from Any.
            return !source.Any();
        }

        /// <summary> Декомпозиция метода Linq.Select.</summary>
        /// <typeparam name="T">Тип элемента исходной последовательности.</typeparam>
        /// <typeparam name="U">Тип элемента получаемой последовательности.</typeparam>
        /// <param name="source">Исходная последовательность.</param>
        /// <param name="selector">Делегат выборки.</param>
        public static IEnumerable<U> ChooseRef<T, U>(
            this IEnumerable<T> source,
            Func<T, U> selector)
            where U : class
        {
            // Deferred: the selector runs only as the result is enumerated, and every null it
            // returns is dropped.
            return from result in source.Select(selector) where result != null select result;
        }

        /// <summary> Декомпозиция метода Linq.Select.</summary>
        /// <typeparam name="T">Тип элемента исходной последовательности.</typeparam>
        /// <typeparam name="U">Тип элемента получаемой последовательности.</typeparam>
        /// <param name="source">Исходная последовательность.</param>
        /// <param name="selector">Делегат выборки.</param>
        public static IEnumerable<U> ChooseVal<T, U>(
            this IEnumerable<T> source,
            Func<T, U?> selector)
            where U : struct
        {
            // Deferred like ChooseRef. Results without a value are dropped and the rest are
            // unwrapped.
            return from result in source.Select(selector) where result.HasValue select result.Value;
        }

        /// <summary> Возвращает индекс первого элемента удовлетворяющего условию selector.</summary>
        /// <typeparam name="T">Тип элемента исходной последовательности.</typeparam>
        /// <param name="source">Исходная последовательность.</param>
        /// <param name="selector">Делегат выборки.</param>
        /// <returns> Индекс первого элемента удовлетворяющего условию selector или null
        /// если такового не нашлось.</returns>
        public static int? TryFindIndex<T>(this IEnumerable<T> source, Func<T, bool> selector)
        {
            // Zero-based position. Enumeration stops at the first match, so later elements are
            // never read. An empty source or no match gives null.
            var i = 0;
            foreach (var item in source)
            {
                if (selector(item))
                    return i;
                ++i;
            }

            return null;
        }

        /// <summary> Группирует элементы последовательности в массивы элементов.</summary>
        /// <typeparam name="T">Тип элемента последовательности.</typeparam>
        /// <param name="collection">Последовательность элементов для группировки.</param>
        /// <param name="maxCount">Максимальное кол-во элементов выходного массива.</param>
        /// <returns> Группы элементов последовательности.</returns>
        public static IEnumerable<T[]> PackBy<T>(this IEnumerable<T> collection, int maxCount)
        {
            // This is an iterator, so both argument checks run only when the result is first
            // enumerated, not at the call.
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            if (maxCount < 1)
            {
                throw new ArgumentOutOfRangeException("maxCount");
            }

            // Each yielded array is a fresh allocation and the reference is replaced after
            // yielding, so callers may keep or change arrays they received.
            var bucket = new T[maxCount];
            var count = 0;

            foreach (var item in collection)
            {
                // A full bucket is yielded only when the next item arrives, so a source whose
                // length is an exact multiple of maxCount never produces an empty trailing array.
                if (count < maxCount)
                {
                    bucket[count++] = item;
                }
                else
                {
                    yield return bucket;

                    bucket = new T[maxCount];
                    count = 0;
                    bucket[count++] = item;
                }
            }

            // Only the last chunk can be short. Example: 7 items with maxCount 3 give arrays of 3,
            // 3 and 1. An empty source yields nothing.
            if (count > 0)
            {
                if (count < maxCount)
                {
                    Array.Resize(ref bucket, count);
                }

                yield return bucket;
            }
        }

        /// <summary>
        /// Выполняет по частям обработку входящей последовательности и склеивания результатов ее выполнения.
        /// </summary>
        /// <typeparam name="T">Тип элементов входящей последовательности.</typeparam>
        /// <typeparam name="TResult">Тип элементов выходной последовательности.</typeparam>
        /// <param name="inputSeq">Входящая последовательность.</param>
        /// <param name="processor">Метод обработки элементов.</param>
        /// <param name="partSize">Условия обработки.</param>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2202:Do not dispose objects multiple times",
            Justification = "Исключение не возникнет.")]
        public static List<TResult> SelectManyByParts<T, TResult>(
            this IEnumerable<T> inputSeq,
            Func<IEnumerable<T>, IEnumerable<TResult>> processor,
            int partSize)
        {
            var source = inputSeq;
            // Parts are lazy Take/Skip chains over the original sequence, so each Any check and
            // each processor call re-enumerates it from the start. The source must be
            // re-enumerable and yield the same items each time.
            var partOfSource = source.Take(partSize);

            // Example: 5 items with partSize 2 call processor with [1,2], [3,4] and [5]. A
            // partSize of zero or less makes the first part empty, so an empty list is returned
            // without calling processor.
            var resultSeq = new List<TResult>();
            while (partOfSource.Any())
            {
                // AddRange materialises the processor result before the next part is built.
                resultSeq.AddRange(processor(partOfSource));

                source = source.Skip(partSize);
                partOfSource = source.Take(partSize);
            }

            return resultSeq;
        }

        /// <summary>
        /// Возвращает набор только уникальных объектов из всей коллекции.
        /// </summary>
        /// <typeparam name="T">Тип объектов в последовательности.</typeparam>
        /// <param name="self">Упорядочиваемая последовательность объектов.</param>
        /// <param name="hashCodeProvider">Делегат, возвращающий хеш-код объекта.</param>
        /// <param name="equalsProvider">Делегат, обеспечивающий сравнение объектов.</param>
        /// <returns>Множество объектов, уникальных по полю.</returns>
        public static IEnumerable<T> Distinct<T>(
            this IEnumerable<T> self,
            Func<T, int> hashCodeProvider,
            Func<T, T, bool> equalsProvider)
        {
            // Both delegates must agree: items the equality delegate treats as equal must get the
            // same hash, or Distinct keeps both.
            return self.Distinct(new LambdaEqualityComparer<T>(
                hashCodeProvider,
                equalsProvider));
        }

        /// <summary>
        /// Возвращает набор только уникальных объектов из всей коллекции.
        /// </summary>
        /// <typeparam name="T">Тип объектов в последовательности.</typeparam>
        /// <typeparam name="TUnique">Тип поля объекта, по которому будет проверяться уникальность.</typeparam>
        /// <param name="self">Упорядочиваемая последовательность объектов.</param>
        /// <param name="uniqueMemberProvider">Делегат, возвращающий поле объекта,
        /// по которому будет проверяться уникальность.</param>
        /// <returns>Множество объектов, уникальных по полю.</returns>
        public static IEnumerable<T> Distinct<T, TUnique>(
            this IEnumerable<T> self,
            Func<T, TUnique> uniqueMemberProvider)
        {
            // Keys are compared with object.Equals, which boxes value-type keys. Items whose key
            // is null all hash to 0 and compare equal, so only the first of them is kept.
            return self.Distinct(new LambdaEqualityComparer<T>(
                x =>
                {
                    var u = uniqueMemberProvider(x);
                    return u != null ? u.GetHashCode() : 0;
                },
                (x, y) => Equals(uniqueMemberProvider(x), uniqueMemberProvider(y))));
        }

        /// <summary>
        /// Возвращает набор только уникальных объектов из всей коллекции.
        /// Объекты, поле которых оказалось равно null, считаются неуникальными.
        /// </summary>
        /// <typeparam name="T">Тип объектов в последовательности.</typeparam>
        /// <typeparam name="TUnique">Тип поля объекта, по которому будет проверяться уникальность.</typeparam>
        /// <param name="self">Упорядочиваемая последовательность объектов.</param>
        /// <param name="uniqueMemberProvider">Делегат, возвращающий поле объекта,
        /// по которому будет проверяться уникальность.</param>
        /// <returns>Множество объектов, уникальных по полю.</returns>
        public static IEnumerable<T> DistinctWithUniqueNull<T, TUnique>(
            this IEnumerable<T> self,
            Func<T, TUnique> uniqueMemberProvider)
            where TUnique : class
        {
            // Unlike Distinct above, two null keys compare unequal, so every item with a null key
            // survives. Non-null keys are deduplicated as usual.
            return self.Distinct(new LambdaEqualityComparer<T>(
                x =>
                {
                    var u = uniqueMemberProvider(x);
                    return u != null ? u.GetHashCode() : 0;
                },
                (x, y) =>
                {
                    TUnique xRes = uniqueMemberProvider(x);
                    TUnique yRes = uniqueMemberProvider(y);
                    return (xRes == null) && (yRes == null) ? false : Equals(xRes, yRes);
                }));
        }

        /// <summary>
        /// Сериализует коллекцию в множество.
        /// </summary>
        /// <typeparam name="T">Тип элементов коллекции.</typeparam>
        /// <param name="self">Коллекция, из которой будет создано множество.</param>
        /// <remarks>Метод существует, чтобы не захламлять код импортами Linq
        /// и не писать лишних телодвижений для создания множества.</remarks>
        public static ISet<T> ToSet<T>(this IEnumerable<T> self)
        {
            // Duplicates collapse under the default equality comparer for T.
            return new HashSet<T>(self);
        }

        /// <summary>
        /// Возвращает значение в виде последовательности из 1 элемента.
        /// </summary>
        /// <typeparam name="T">Тип возвращаемого значения.</typeparam>
        /// <param name="self">Возвращаемое значение.</param>
        public static IEnumerable<T> AsEnumerable<T>(this T self)
        {
            // Deferred: the value is captured at the call and yielded once per enumeration. A null
            // value gives one null element.
            yield return self;
        }

        /// <summary>
        /// Возвращает значение в виде списка из 1 элемента.
        /// </summary>
        /// <typeparam name="T">Тип возвращаемого значения.</typeparam>
        /// <param name="self">Возвращаемое значение.</param>
        public static List<T> AsList<T>(this T self)
        {
            return new List<T> { self };
        }

        /// <summary>
        /// Проверяет, содержит ли последовательность больше одного элемента.
        /// </summary>
        public static bool Several<T>(this IEnumerable<T> self)
        {
            // A null source gives false, and at most two elements are read.
            return self?.Skip(1)?.Any() == true;
        }

        /// <summary>
        /// Находит наибольший элемент последовательности.
        /// Если null передать в <c>self</c>, или он будет пуст, то вернется default <typeparamref name="T"/>.
        /// </summary>
        public static T MaxOrDefault<T>(this IEnumerable<T> self, T def = default(T)) where T : IComparable<T>
        {
            // The explicit def is returned, which is default(T) only when the caller omits it.
            if (self == null)
                return def;
            // IsEmpty and Max each enumerate the source, so it is read twice and must be
            // re-enumerable.
            if (self.IsEmpty())
                return def;

            return self.Max();
        }

        /// <summary>
        /// Находит наибольший элемент последовательности.
        /// Если null передать в <c>self</c>, или он будет пуст, то вернется null.
        /// </summary>
        public static T? MaxOrNull<T>(this IEnumerable<T> self) where T : struct, IComparable<T>
        {
            if (self == null)
                return default(T?);

            // Single pass. The strict comparison keeps the first of several equal maxima, and an
            // empty source leaves null.
            T? max = default(T?);
            foreach (var item in self)
                if (!max.HasValue)
                    max = item;
                else if (max.Value.CompareTo(item) < 0)
                    max = item;
            return max;
        }

        /// <summary>
        /// Находит наименьший элемент последовательности.
        /// Если null передать в <c>self</c>, или он будет пуст, то вернется default <typeparamref name="T"/>.
        /// </summary>
        public static T MinOrDefault<T>(this IEnumerable<T> self, T def = default(T)) where T : IComparable<T>
        {
            if (self == null)
                return def;
            if (self.IsEmpty())
                return def;

            return self.Min();
        }

        /// <summary>
        /// Находит наименьший элемент последовательности.
        /// Если null передать в <c>self</c>, или он будет пуст, то вернется null.
        /// </summary>
        public static T? MinOrNull<T>(this IEnumerable<T> self) where T : struct, IComparable<T>
        {
            if (self == null)
                return default(T?);

            // Mirror of MaxOrNull. The first of several equal minima is kept.
            T? min = default(T?);
            foreach (var item in self)
                if (!min.HasValue)
                    min = item;
                else if (min.Value.CompareTo(item) > 0)
                    min = item;
            return min;
        }

        /// <summary>
        /// Keys are compared with Comparer&lt;TKey&gt;.Default.
        /// </summary>
        public static TSource MaxBy<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> selector)
        {
            return source.MaxBy(selector, null);
        }

        /// <summary>
        /// Returns the element, not its key, and the selector runs once per element. An empty
        /// source throws InvalidOperationException. The argument checks run at the call, since this
        /// is not an iterator.
        /// </summary>
        public static TSource MaxBy<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> selector,
            IComparer<TKey> comparer)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }

            comparer = comparer ?? Comparer<TKey>.Default;

            using (var sourceIterator = source.GetEnumerator())
            {
                if (!sourceIterator.MoveNext())
                {
                    throw new InvalidOperationException("Sequence contains no elements");
                }

                var max = sourceIterator.Current;
                var maxKey = selector(max);

                while (sourceIterator.MoveNext())
                {
                    var candidate = sourceIterator.Current;
                    var candidateProjected = selector(candidate);

                    // Strictly greater, so on ties the earliest element stays the result.
                    if (comparer.Compare(candidateProjected, maxKey) > 0)
                    {
                        max = candidate;
                        maxKey = candidateProjected;
                    }
                }

                return max;
            }
        }

        /// <summary>
        /// Keys are compared with Comparer&lt;TKey&gt;.Default.
        /// </summary>
        public static TSource MinBy<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> selector)
        {
            return source.MinBy(selector, null);
        }

        public static TSource MinBy<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> selector,
            IComparer<TKey> comparer)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }

            comparer = comparer ?? Comparer<TKey>.Default;

            using (var sourceIterator = source.GetEnumerator())
            {
                if (!sourceIterator.MoveNext())
                {
                    throw new InvalidOperationException("Sequence contains no elements");
                }

                var min = sourceIterator.Current;
                var minKey = selector(min);

                while (sourceIterator.MoveNext())
                {
                    var candidate = sourceIterator.Current;
                    var candidateProjected = selector(candidate);

                    // Strictly less, so on ties the earliest element stays the result.
                    if (comparer.Compare(candidateProjected, minKey) < 0)
                    {
                        min = candidate;
                        minKey = candidateProjected;
                    }
                }

                return min;
            }
        }

        /// <summary>
        /// Аналог производительнее <see cref="Enumerable.SingleOrDefault{T}(IEnumerable{T})"/>.
        /// </summary>
        public static T SingleOrDefaultSafe<T>(this IEnumerable<T> self)
        {
            // Reads at most two elements. Unlike SingleOrDefault, more than one element returns
            // default(T) instead of throwing, and a null source also returns default(T). A using
            // block accepts the null enumerator.
            using (var enumerator = self?.GetEnumerator())
            {
                if (enumerator != null && enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    if (!enumerator.MoveNext())
                    {
                        return item;
                    }
                }
            }

            return default(T);
        }

        /// <summary>
        /// Deferred. selectMany is called once for each outer element as enumeration reaches it,
        /// and that element is paired with each inner result in order.
        /// </summary>
        public static IEnumerable<Tuple<T1, T2>> SelectManyTuple<T1, T2>(
            this IEnumerable<T1> self,
            Func<T1, IEnumerable<T2>> selectMany)
        {
            foreach (var item1 in self)
                foreach (var item2 in selectMany(item1))
                    yield return Tuple.Create(item1, item2);
        }

        /// <summary>
        /// Заполняет пусты значения из <paramref name="fillWith"/>.
        /// </summary>
        /// <typeparam name="T">Тип элемента последовательности.</typeparam>
        /// <param name="self">Последовательность.</param>
        /// <param name="fillWith">Из чего брать элементы.</param>
        /// <param name="isGap">Предикат пустого значения.</param>
        public static IEnumerable<T> FillGaps<T>(
            this IEnumerable<T> self,
            IEnumerable<T> fillWith,
            Func<T, bool> isGap)
        {
            // The filler is consumed only by gaps, in order. Example: [a, gap, b, gap] with filler
            // [x] yields a, x, b and then throws, after those three items have already reached the
            // consumer.
            using (var fillerEnumerator = fillWith.GetEnumerator())
            {
                foreach (var item in self)
                {
                    if (isGap(item))
                    {
                        if (fillerEnumerator.MoveNext())
                        {
                            yield return fillerEnumerator.Current;
                        }
                        else
                        {
                            throw new ArgumentException("Нечем заполнять пропуски");
                        }
                    }
                    else
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Склеивает заполняя пропуски в первой последовательности
        /// из второй и возвращает результат в полном объёме.
        /// </summary>
        /// <typeparam name="T">Тип элемента последовательности.</typeparam>
        /// <param name="main">Последовательность для склеивания.</param>
        /// <param name="additional">Последовательность из которой брать элементы для заполнения пропусков.</param>
        /// <param name="emptyProvider">Предикат пустого значения.</param>
        public static IEnumerable<T> FillGapsAndConcat<T>(
            this IEnumerable<T> main,
            IEnumerable<T> additional,
            Func<T, bool> emptyProvider = null)
            where T : class
        {
            // Unlike FillGaps, running out of filler yields null for the gap instead of throwing,
            // and any filler left over is appended. Example: main [a, null, null] with additional
            // [x] gives a, x, null. Main [a] with additional [x, y] gives a, x, y.
            var emptyPredicate = emptyProvider ?? (item => item == null);

            using (var additionalEnumerator = additional.GetEnumerator())
            {
                using (var mainEnumerator = main.GetEnumerator())
                {
                    while (mainEnumerator.MoveNext())
                    {
                        var mainItem = mainEnumerator.Current;
                        if (emptyPredicate(mainItem))
                        {
                            if (additionalEnumerator.MoveNext())
                                yield return additionalEnumerator.Current;
                            else
                                yield return null;
                        }
                        else
                        {
                            yield return mainItem;
                        }
                    }
                }

                // Runs only after main is exhausted and its enumerator disposed. Appends whatever
                // additional has not used for gaps.
                while (additionalEnumerator.MoveNext())
                    yield return additionalEnumerator.Current;
            }
        }

        /// <summary>
        /// Заполняет пусты значения из <paramref name="fillWith"/>.
        /// </summary>
        /// <typeparam name="T">Тип элемента последовательности.</typeparam>
        /// <param name="self">Последовательность.</param>
        /// <param name="fillWith">Чем заполнять.</param>
        public static IEnumerable<T> FillGaps<T>(
            this IEnumerable<T> self,
            T fillWith)
            where T : class
        {
            // The single value repeats endlessly, so every null is replaced and the filler never
            // runs out. A null fillWith leaves the nulls as they are.
            return self.FillGaps(fillWith.AsEnumerable().AsPatternEnumerable(), item => item == null);
        }

        /// <summary>
        /// Преобразует набор значений в циклический энумератор этих же значений.
        /// </summary>
        /// <typeparam name="T">Тип значений.</typeparam>
        /// <param name="self">Набор значений</param>
        public static IEnumerable<T> AsPatternEnumerable<T>(this IEnumerable<T> self)
        {
            // The result is infinite: enumeration cycles over self without ending, so the consumer
            // must bound it. An empty self throws ArgumentException on the first MoveNext.
            return new PatternEnumerable<T>(self);
        }

        /// <summary>
        /// Возвращает объединение элементов последовательностей.
        /// <seealso cref="Enumerable.Zip(IEnumerable{T},IEnumerable{T2},Func{T,T2,T3})"/> тоже обрабатывает, но не умеет null.
        /// </summary>
        /// <typeparam name="TOther">Тип элементов второй последовательности.</typeparam>
        /// <typeparam name="T">Тип элементов первой последовательности.</typeparam>
        /// <param name="this">Первоя последовательность.</param>
        /// <param name="other">Вторая последовательность.</param>
        public static IEnumerable<Tuple<T, TOther>> TogetherSafe<T, TOther>(this IEnumerable<T> @this, IEnumerable<TOther> other)
        {
            // A null on either side gives an empty result. Pairing stops at the shorter sequence,
            // so lengths 3 and 5 give 3 tuples.
            using (var otherEnumerator = other?.GetEnumerator())
            using (var thisEnumerator = @this?.GetEnumerator())
            {
                // other is advanced first. When it runs out, this sequence is not advanced again,
                // because && short-circuits.
                while (otherEnumerator?.MoveNext() == true && thisEnumerator?.MoveNext() == true)
                {
                    yield return Tuple.Create(thisEnumerator.Current, otherEnumerator.Current);
                }
            }
        }

        /// <summary>
        /// Pairs a sort key with the element's original position so that equal keys can be ordered
        /// by position.
        /// </summary>
        private class CustomKey<T>
        {
            public CustomKey(T sourceKey, int index)
            {
                SourceKey = sourceKey;
                Index = index;
            }

            public T SourceKey
            {
                get;
                private set;
            }

            public int Index
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Orders by the key comparison and falls back to Index on ties, which keeps equal keys in
        /// their original order. Example: equal keys with indexes 1 and 4 compare as -1.
        /// </summary>
        private class StableComparer<T> : IComparer<CustomKey<T>>
        {
            private readonly Comparison<T> _comparision;

            public StableComparer(Comparison<T> comparision)
            {
                _comparision = comparision;
            }

            public int Compare(CustomKey<T> x, CustomKey<T> y)
            {
                var compareResult = _comparision(x.SourceKey, y.SourceKey);
                return compareResult != 0 ? compareResult : x.Index.CompareTo(y.Index);
            }
        }
    }
}
