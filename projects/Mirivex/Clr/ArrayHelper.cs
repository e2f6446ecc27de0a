/*
 * Provides array helpers: a cached empty array for each element type, an element-wise Map that
 * returns that cached array for empty input, and SplitUniform. SplitUniform lazily cuts an array
 * into the requested number of consecutive parts whose lengths differ by at most one.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Mirivex.Clr
{
    public static class ArrayHelper<T>
    {
        #region Static Fields

        /// <summary>
        /// One instance exists per closed type T and is shared by every caller, so Map on any empty
        /// input returns this same object.
        /// </summary>
        public static readonly T[] EmptyArray = new T[0];

        #endregion
    }

    public static class ArrayHelper
    {
        #region Public Methods

        /// <summary>
        ///     Map фунцкия для массива (примитивный аналог <see cref="IEnumerable{T}.Select" />)
        /// </summary>
        /// <param name="func">
        ///     Функция - преобразователь.
        /// </param>
        public static TResult[] Map<T, TResult>([NotNull] this T[] array, [NotNull] Func<T, TResult> func)
        {
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }
            if (func == null)
            {
                throw new ArgumentNullException(nameof(func));
            }
            if (array.Length == 0)
            {
                return ArrayHelper<TResult>.EmptyArray;
            }
            var result = new TResult[array.Length];

            for (var i = 0; i < array.Length; i++)
            {
                result[i] = func(array[i]);
            }
            return result;
        }



        [NotNull]
        public static IEnumerable<T[]> SplitUniform<T>([NotNull] this T[] @this, int splitOnCount)
        {
            // The method contains yield return, so these checks run on the first MoveNext rather
            // than at the call.
            @this.CheckNotNull("@this != null");
            if (splitOnCount < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(splitOnCount));
            }
            var baseCapacity = @this.Length / splitOnCount;
            var mod = @this.Length % splitOnCount;
            var startIndex = 0;
            for (var i = 0; i < splitOnCount; i ++)
            {
                // The first mod parts get one extra element. Length 10 split into 3 gives base 3
                // and mod 1, so the sizes are 4, 3, 3. Length 2 split into 5 gives sizes 1, 1, 0,
                // 0, 0.
                var capacity = i < mod ? baseCapacity + 1 : baseCapacity;
                var buffer = new T[capacity];
                Array.ConstrainedCopy(@this, startIndex, buffer, 0, capacity);
                startIndex += capacity;
                yield return buffer;
            }
        }
        #endregion
    }
}
