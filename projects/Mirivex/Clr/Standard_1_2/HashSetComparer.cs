/*
 * Compares hash sets by their contents, regardless of insertion order.
 */
using System.Collections.Generic;

namespace Mirivex.Clr.Standard_1_2
{
    public class HashSetComparer<T> : IEqualityComparer<HashSet<T>>
    {
        public bool Equals(HashSet<T> x, HashSet<T> y)
        {
            return x.SetEquals(y);
        }

        public int GetHashCode(HashSet<T> set)
        {
            int hc = 0;

            foreach (T t in set)
            {
                // XOR does not depend on order, so equal sets hash alike; null elements add 0.
                hc = hc ^ (t?.GetHashCode() ?? 0);
            }
            return hc;
        }
    }
}
