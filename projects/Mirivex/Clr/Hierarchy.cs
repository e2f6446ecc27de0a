using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// A set of hierarchy items arranged as a forest. An item whose parent is not in the set counts
    /// as a root, so no item is lost. Siblings keep the order of the given items.
    /// </summary>
    public class Hierarchy<T> where T : class, IHierarchyItem
    {
        private readonly List<T> _items;

        public Hierarchy(IEnumerable<T> items)
        {
            _items = items.ToList();
        }

        public IEnumerable<T> Roots
        {
            get { return _items.Where(x => x.Parent == null || !_items.Any(p => Equals(p, x.Parent))); }
        }

        public IEnumerable<T> Children(T parent)
        {
            return _items.Where(x => x.Parent != null && Equals(x.Parent, parent));
        }

        /// <summary>
        /// Every item once, each parent before its children (depth first). Items caught in a
        /// parent cycle, which no root reaches, come last in their given order.
        /// </summary>
        public List<T> AllItems()
        {
            var result = new List<T>();
            var seen = new HashSet<T>(new ReferenceComparer());
            foreach (var root in Roots)
                Add(root, result, seen);
            foreach (var item in _items)
                Add(item, result, seen);
            return result;
        }

        private void Add(T item, List<T> result, HashSet<T> seen)
        {
            if (!seen.Add(item))
                return;
            result.Add(item);
            foreach (var child in Children(item))
                Add(child, result, seen);
        }

        private class ReferenceComparer : IEqualityComparer<T>
        {
            public bool Equals(T x, T y) => ReferenceEquals(x, y);

            public int GetHashCode(T obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
