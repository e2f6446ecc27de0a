/*
 * Pass-through filter: accepts every item and returns the same list instance without copying.
 */
using System.Collections.Generic;

namespace Mirivex.Excel.Filter
{
    public class NullFilter<T> : IFilter<T>
    {
        public IList<T> Фильтровать(IList<T> entityList)
        {
            return entityList;
        }

        public bool Подходит(T item)
        {
            return true;
        }
    }
}
