using System;

namespace Mirivex.Clr.Standard
{
    /// <summary>
    /// Comparisons for sorting lists.
    /// </summary>
    public static class ComparisonBuilder
    {
        /// <summary>
        /// Orders items by the number the ordering gives them, smaller first.
        /// </summary>
        public static Comparison<T> ComparerByOrdering<T>(Func<T, int> ordering)
        {
            return (x, y) => ordering(x).CompareTo(ordering(y));
        }
    }
}
