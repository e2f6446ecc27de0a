/*
 * Wraps two delegates as an IEqualityComparer<T>, so equality and hashing can be given inline;
 * Equals and GetHashCode call the stored functions directly.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    public class MirivexLambdaEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, int> _hashCodeProvider;
        private readonly Func<T, T, bool> _equalsProvider;

        /// <summary>
        /// Every value hashes to 0 here, so hash-based collections put all items in one bucket and
        /// compare each item with the equality delegate; results stay correct but lookups take
        /// linear time.
        /// </summary>
        public MirivexLambdaEqualityComparer(Func<T, T, bool> equalsProvider)
            : this(x => 0, equalsProvider)
        {
        }

        /// <summary>
        /// The delegates must agree: any two values the equality delegate calls equal must get the
        /// same hash, or sets and dictionaries miss matches.
        /// </summary>
        public MirivexLambdaEqualityComparer(Func<T, int> hashCodeProvider, Func<T, T, bool> equalsProvider)
        {
            _hashCodeProvider = hashCodeProvider;
            _equalsProvider = equalsProvider;
        }

        public bool Equals(T x, T y)
        {
            return _equalsProvider(x, y);
        }

        public int GetHashCode(T obj)
        {
            return _hashCodeProvider(obj);
        }
    }
}
