/*
 * Splits any sequence into consecutive arrays of a fixed size, where the last array may be
 * shorter, reading the source only once. Validation sits outside the iterator so that bad
 * arguments throw at the call rather than at enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Mirivex.Clr
{
    public static class ChunkEnumerableExtension
    {
        /// <summary>
        /// Group an enumerable into equal size chunks
        /// </summary>
        /// <typeparam name="TSource">Source element type</typeparam>
        /// <param name="source">Source enumerable</param>
        /// <param name="size">Chunk size</param>
        /// <returns>An enumerable of arrays of the source element type</returns>
        [NotNull]
        public static IEnumerable<TSource[]> Chunk<TSource>(
            this IEnumerable<TSource> source,
            int size)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            if (size < 1) throw new ArgumentOutOfRangeException(nameof(size));

            return ChunkIterator(source, size);
        }



        private static IEnumerable<TSource[]> ChunkIterator<TSource>(
            IEnumerable<TSource> source,
            int size)
        {
            using (var enumerator = source.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    yield break;
                }

                // One list is reused for every chunk. ToArray copies it, so the yielded arrays are
                // not affected by later Clear calls.
                var list = new List<TSource>();
                while (true)
                {
                    do
                    {
                        list.Add(enumerator.Current);
                    } while (list.Count < size && enumerator.MoveNext());

                    yield return list.ToArray();

                    // A short chunk means the source ran out inside the do loop. Otherwise
                    // MoveNext probes ahead, and the element it reaches becomes the first Add of
                    // the next chunk. Five items at size 2 give [1,2], [3,4], [5].
                    if (list.Count < size || !enumerator.MoveNext())
                    {
                        yield break;
                    }
                    list.Clear();
                }
            }
        }
    }
}
