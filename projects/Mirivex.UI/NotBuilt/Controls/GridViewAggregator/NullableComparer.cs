/*
 * Comparer that puts nulls after every non-null value and otherwise defers to CompareTo. One
 * instance per T is created lazily on first use.
 */
#region

using System;
using System.Collections.Generic;
#endregion

namespace Mirivex.Controls.GridViewAggregator {
    public class NullableComparer<T> : IComparer<T> where T : IComparable {
        private static NullableComparer<T> _instance;

        public static NullableComparer<T> Instance =>
            _instance ?? (_instance = new NullableComparer<T>());

        private NullableComparer() {}

        public int Compare(T x, T y) {
            // Two nulls are equal. A null x returns 1, so it sorts after a non-null y.
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null)) return 0;
            if (ReferenceEquals(x, null)) return 1;
            if (ReferenceEquals(y, null)) return -1;
            return x.CompareTo(y);
        }
    }
}
