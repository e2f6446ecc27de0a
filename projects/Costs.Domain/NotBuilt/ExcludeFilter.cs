using System.Collections.Generic;

namespace Costs.Domain
{
    /// <summary>
    /// Фильт, проверяет исключения указанных объектов для принятия
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ExcludeFilter<T> : IItemFilter<T>
    {
        private List<T> items = new List<T>();

        public ExcludeFilter(params T[] exclude)
        {
            items.AddRange(exclude);
        }

        public bool Подходит(T item)
        {
            // Matching follows T's Equals via Contains; duplicates in the exclusion list change
            // nothing.
            return !items.Contains(item);
        }
    }
}
