/*
 * Compares hierarchy items only by their GetLevel values, ignoring everything else.
 */
using Mirivex.Clr;
using System;
using System.Collections.Generic;

namespace Mirivex.Controls
{
    public class HierarchyLevelComparer<T> : IComparer<T> where T : IHierarchyItem
    {
        public int Compare(T x, T y) => x.GetLevel().CompareTo(y.GetLevel());
    }
}
