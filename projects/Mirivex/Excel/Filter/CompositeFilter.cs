/*
 * Combines two filters with a logical AND: an item passes only when both accept it, and the second
 * is asked only if the first accepts.
 */
using System.Collections.Generic;

namespace Mirivex.Excel.Filter
{
    public class CompositeFilter<T> : IFilter<T>
    {
        private readonly IFilter<T> _firstFilter;
        private readonly IFilter<T> _secondFilter;

        public CompositeFilter(IFilter<T> firstFilter, IFilter<T> secondFilter)
        {
            _firstFilter = firstFilter;
            _secondFilter = secondFilter;
        }

        public IList<T> Фильтровать(IList<T> entityList)
        {
            // Filtering copies the input into a new list, leaving the caller's list unchanged.
            var result = new List<T>(entityList).FindAll(Подходит);
            return result;
        }

        public bool Подходит(T item)
        {
            var result = _firstFilter.Подходит(item) && _secondFilter.Подходит(item);
            return result;
        }
    }
}
