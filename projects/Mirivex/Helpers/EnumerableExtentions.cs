/*
 * String-joining helpers that drop null and empty strings, remove duplicates and sort before
 * joining, so the output does not follow input order and has no repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Mirivex.Helpers
{
    public static class EnumerableExtentions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string[] OrderDistinct(this IEnumerable<string> strings)
        {
            // OrderBy uses the default culture-sensitive string comparison, so the order can
            // differ between cultures. For example, {"b", "", "a", "b"} gives ["a", "b"].
            return strings.Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(x => x).ToArray();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string JoinToString<T>(this IEnumerable<T> values, Func<T, string> selector, string separator = ", ")
        {
            // Filtering happens after selection, so an item whose selector returns null or empty
            // is dropped.
            return string.Join(separator, (values.Select(x => selector(x))).OrderDistinct());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string JoinToString(this IEnumerable<string> values, string separator = ", ")
        {
            return string.Join(separator, (values).OrderDistinct());
        }
    }
}
