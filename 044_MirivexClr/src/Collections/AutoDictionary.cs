using System;
using System.Collections.Generic;

namespace Mirivex.Clr.Collections
{
    /// <summary>
    /// Словарь, индексатор которого по отсутствующему ключу отдаёт значение по умолчанию, а не исключение.
    /// </summary>
    public class AutoDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public AutoDictionary()
        {
        }

        public AutoDictionary(IDictionary<TKey, TValue> source) : base(source)
        {
        }

        public new TValue this[TKey key]
        {
            get
            {
                TValue value;
                return key != null && TryGetValue(key, out value) ? value : default(TValue);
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
    }
}
