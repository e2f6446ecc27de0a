using System;
using System.Collections.Generic;

namespace Mirivex.Clr.Collections
{
    /// <summary>
    /// Словарь, индексатор которого по отсутствующему ключу отдаёт значение по умолчанию, а не исключение.
    /// </summary>
    public class AutoDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDictionary<TKey, TValue>
    {
        public AutoDictionary()
        {
        }

        public AutoDictionary(IDictionary<TKey, TValue> source) : base(source)
        {
        }

        /// <summary>
        /// A missing key reads as the factory's value for it (not stored).
        /// </summary>
        public AutoDictionary(Func<TKey, TValue> defaultValueFactory)
        {
            this.defaultValueFactory = defaultValueFactory;
        }

        private readonly Func<TKey, TValue> defaultValueFactory;

        public new TValue this[TKey key]
        {
            get
            {
                TValue value;
                if (key != null && TryGetValue(key, out value))
                    return value;
                return defaultValueFactory != null ? defaultValueFactory(key) : default(TValue);
            }
            set { base[key] = value; }
        }
    }

    public static class AutoDictionaryExtensions
    {
        public static AutoDictionary<TKey, TValue> ToAutoDictionary<TKey, TValue>(this IEnumerable<TValue> source, Func<TValue, TKey> keySelector)
        {
            var result = new AutoDictionary<TKey, TValue>();
            foreach (var item in source)
                result.Add(keySelector(item), item);
            return result;
        }

        /// <summary>
        /// Keys and values from the selectors; a missing key reads as defaultValueFactory's value.
        /// </summary>
        public static AutoDictionary<TKey, TValue> ToAutoDictionary<TSource, TKey, TValue>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TValue> valueSelector, Func<TKey, TValue> defaultValueFactory)
        {
            var result = new AutoDictionary<TKey, TValue>(defaultValueFactory);
            foreach (var item in source)
                result.Add(keySelector(item), valueSelector(item));
            return result;
        }
    }
}
