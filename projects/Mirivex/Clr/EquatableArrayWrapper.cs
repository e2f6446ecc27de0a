/*
 * Wraps an object array so that two wrappers holding equal items in the same order are equal and
 * hash alike, for use as dictionary or set keys; items compare by their own Equals.
 */
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Массив, равный другому такому же массиву поэлементно (для ключей словарей и множеств).
    /// </summary>
    public sealed class EquatableArrayWrapper
    {
        private readonly object[] _items;

        public EquatableArrayWrapper(object[] items)
        {
            // A null array counts as empty, so it equals a wrapper of an empty array.
            _items = items ?? new object[0];
        }

        public override bool Equals(object obj)
        {
            var other = obj as EquatableArrayWrapper;
            return other != null && _items.SequenceEqual(other._items);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 17;
                // Example: items {null, null} give (17*31+0)*31+0 = 16337.
                foreach (var item in _items)
                    hash = hash * 31 + (item?.GetHashCode() ?? 0);
                return hash;
            }
        }
    }
}
