/*
 * Adapts a Predicate into a filter, so filtering keeps exactly the items for which the predicate
 * returns true.
 */
using System;

namespace Mirivex.Excel.Filter
{
    public class GenericFilter<T> : GenericFilterBase<T>
    {        
        private readonly Predicate<T> _criteria;

        public GenericFilter(Predicate<T> criteria)
        {
            _criteria = criteria;
        }

        public override bool Подходит(T item)
        {
            var result = _criteria(item);
            return result;
        }
    }
}
