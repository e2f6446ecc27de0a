using System;

namespace Costs.Domain
{
    /// <summary>
    /// Фильтр с возможностью задать делегат для фильтрации
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class SimpleFilter<T> : IItemFilter<T>
    {
        private readonly Func<T, bool> filter;

        public SimpleFilter(Func<T, bool> filter)
        {
            this.filter = filter;
        }

        /// <summary>
        /// Internal twin of PredicateFilter; ReportFilters.Filter hands instances out only as
        /// IItemFilter.
        /// </summary>
        public bool Подходит(T item)
        {
            return filter(item);
        }
    }
}
