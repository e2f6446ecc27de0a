using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Список, равный другому списку с теми же элементами в том же порядке (для ключей словарей и множеств).
    /// </summary>
    public class EquatableList<T> : List<T>
    {
        public EquatableList()
        {
        }

        public EquatableList(IEnumerable<T> items) : base(items)
        {
        }

        public override bool Equals(object obj)
        {
            var other = obj as EquatableList<T>;
            return other != null && this.SequenceEqual(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 17;
                foreach (var item in this)
                    hash = hash * 31 + (item == null ? 0 : EqualityComparer<T>.Default.GetHashCode(item));
                return hash;
            }
        }
    }
}
