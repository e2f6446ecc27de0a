/*
 * Adapts a plain Func<T, bool> to IItemFilter<T>, so Подходит returns whatever the stored
 * predicate gives for the item.
 */
using System;

namespace Costs.Domain
{
    /// <summary>
    /// Фильтр на основе предиката
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PredicateFilter<T> : IItemFilter<T>
    {
        private Func<T, bool> predicate;

        public PredicateFilter(Func<T, bool> predicate)
        {
            this.predicate = predicate;
        }

        public bool Подходит(T item)
        {
            return predicate(item);
        }
    }
}
