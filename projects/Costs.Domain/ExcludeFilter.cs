using System.Collections.Generic;

namespace Costs.Domain
{
    /// <summary>
    /// Фильтр исключает объекты по заданным значениям
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ExcludeFilter<T> : IItemFilter<T>
    {
        private List<T> items = new List<T>();

        public ExcludeFilter(params T[] exclude)
        {
            // No arguments gives an empty list, and every item passes. An explicit null array
            // makes AddRange throw ArgumentNullException.
            items.AddRange(exclude);
        }

        public bool Подходит(T item)
        {
            // Uses default equality and a linear scan on every call; duplicate exclusions change
            // nothing.
            return !items.Contains(item);
        }
    }
}
