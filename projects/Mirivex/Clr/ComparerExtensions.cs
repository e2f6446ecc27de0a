/*
 * Builds IComparer<T> instances from other comparers or from delegates. Inverse wraps one comparer
 * and negates its result, and CreateComparer adapts a two-argument function.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    public static class ComparerExtensions
    {
        public static IComparer<T> Inverse<T>(this IComparer<T> self)
        {
            return new InversedComparer<T>(self);
        }

        public static IComparer<T> CreateComparer<T>(Func<T, T, int> self)
        {
            return new LambdaComparer<T>(self);
        }

        private class InversedComparer<T> : IComparer<T>
        {
            private readonly IComparer<T> _nestedComparer;

            /// <summary>
            /// Neither wrapper checks its argument for null, so a null only fails when Compare
            /// runs.
            /// </summary>
            public InversedComparer(IComparer<T> nestedComparer)
            {
                _nestedComparer = nestedComparer;
            }

            public int Compare(T x, T y)
            {
                // Negating reverses the order: a nested result of 1 for (x, y) becomes -1, so
                // sorting with this comparer gives descending order.
                return -1 * _nestedComparer.Compare(x, y);
            }
        }

        private class LambdaComparer<T> : IComparer<T>
        {
            private readonly Func<T, T, int> _comparer;

            public LambdaComparer(Func<T, T, int> comparer)
            {
                _comparer = comparer;
            }

            public int Compare(T x, T y)
            {
                return _comparer(x, y);
            }
        }
    }
}
