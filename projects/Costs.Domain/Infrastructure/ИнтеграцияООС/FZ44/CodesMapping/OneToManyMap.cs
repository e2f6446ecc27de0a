/*
 * Keeps a two-way lookup in which each key has one forward value, while any number of values lead
 * back to that key. Map fills both dictionaries and returns the map so calls can be chained; the
 * other members only read them.
 */
using System.Collections.Generic;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping {
    public class OneToManyMap<TMain, TSecond> {
        private readonly Dictionary<TMain, TSecond> mainDictionary = new Dictionary<TMain, TSecond>();
        /// <summary>
        /// Reverse lookup: every value passed to Map points back to one key.
        /// </summary>
        private readonly Dictionary<TSecond, TMain> secondDictionary = new Dictionary<TSecond, TMain>();

        public TSecond this[TMain key] => mainDictionary[key];

        public bool TryGetValue(TMain key, out TSecond value) => mainDictionary.TryGetValue(key, out value);

        public bool TryGetKey(TSecond value, out TMain key) => secondDictionary.TryGetValue(value, out key);

        public TMain GetKey(TSecond value) => secondDictionary[value];
        public bool ContainsKey(TMain key) => mainDictionary.ContainsKey(key);
        public bool ContainsValue(TSecond value) => secondDictionary.ContainsKey(value);

        /// <summary>
        /// A repeated key throws from Add. A default already held by an earlier key stays with that
        /// key: after Map(A,"x") and Map(B,"x"), this[B] is "x" but GetKey("x") is A. Extra values
        /// must be new to the reverse dictionary, or Add throws after the earlier entries were
        /// already stored.
        /// </summary>
        public OneToManyMap<TMain, TSecond> Map(TMain key, TSecond defaultValue, params TSecond[] values) {
            mainDictionary.Add(key, defaultValue);
            if (!secondDictionary.ContainsKey(defaultValue)) {
                secondDictionary.Add(defaultValue, key); // костыль - если одно значение встречается дважды
            }
            if (values == null) {
                return this;
            }

            foreach (var v in values) {
                secondDictionary.Add(v, key);
            }

            return this;
        }
    }
}
