using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Mirivex.Clr
{
    /// <summary>
    /// Decides which fields a field-by-field comparison (<see cref="Equaler.IsFieldsEquals{T}(T, T, IFieldsIgnorer)"/>) skips.
    /// </summary>
    public interface IFieldsIgnorer
    {
        bool Ignore(FieldInfo field);
    }

    /// <summary>
    /// Compares only the fields that T itself declares: fields of its base classes (Id, Version and
    /// the like) are skipped. Derived ignorers add their own fields to skip.
    /// </summary>
    public class BaseClassIgnorer<T> : IFieldsIgnorer
    {
        public virtual bool Ignore(FieldInfo field)
        {
            return field.DeclaringType != typeof(T);
        }
    }

    /// <summary>
    /// Equality helpers for collections, dictionaries and whole objects.
    /// </summary>
    public static class Equaler
    {
        private const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// True when both hold the same items the same number of times, in any order. Two nulls are
        /// equivalent; null and a collection are not.
        /// </summary>
        public static bool CollectionsEquivalent<T>(IEnumerable<T> x, IEnumerable<T> y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;

            var counts = new Dictionary<Box<T>, int>();
            foreach (var item in x)
            {
                var key = new Box<T>(item);
                counts.TryGetValue(key, out var n);
                counts[key] = n + 1;
            }
            foreach (var item in y)
            {
                var key = new Box<T>(item);
                if (!counts.TryGetValue(key, out var n) || n == 0) return false;
                counts[key] = n - 1;
            }
            return counts.Values.All(n => n == 0);
        }

        /// <summary>
        /// True when both dictionaries have the same keys with equal values.
        /// </summary>
        public static bool DictionaryEquals<TKey, TValue>(IDictionary<TKey, TValue> x, IDictionary<TKey, TValue> y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null || x.Count != y.Count) return false;

            foreach (var pair in x)
            {
                if (!y.TryGetValue(pair.Key, out var value) || !Equals(pair.Value, value)) return false;
            }
            return true;
        }

        /// <summary>
        /// Compares every instance field (of the type and its base classes) of two objects of the same
        /// type. Collections other than strings compare item by item in order; other values by Equals.
        /// </summary>
        public static bool IsFieldsEquals<T>(this T x, T y) where T : class
        {
            return IsFieldsEquals(x, y, null);
        }

        public static bool IsFieldsEquals<T>(T x, T y, IFieldsIgnorer ignorer) where T : class
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;

            var type = x.GetType();
            if (type != y.GetType()) return false;

            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var field in t.GetFields(InstanceFields))
                {
                    if (ignorer != null && ignorer.Ignore(field)) continue;
                    if (!ValuesEqual(field.GetValue(x), field.GetValue(y))) return false;
                }
            }
            return true;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is string || !(a is IEnumerable ea) || !(b is IEnumerable eb)) return false;
            return ea.Cast<object>().SequenceEqual(eb.Cast<object>());
        }

        /// <summary>
        /// Wraps an item so that null can be a dictionary key.
        /// </summary>
        private struct Box<T> : IEquatable<Box<T>>
        {
            private readonly T value;

            public Box(T value)
            {
                this.value = value;
            }

            public bool Equals(Box<T> other) => EqualityComparer<T>.Default.Equals(value, other.value);

            public override bool Equals(object obj) => obj is Box<T> other && Equals(other);

            public override int GetHashCode() => value == null ? 0 : EqualityComparer<T>.Default.GetHashCode(value);
        }
    }
}
