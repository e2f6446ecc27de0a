/*
 * Base filter whose list filtering copies the input and keeps the items the subclass's Подходит
 * accepts.
 */
using System.Collections.Generic;

namespace Mirivex.Excel.Filter
{
    public abstract class GenericFilterBase<T> : IFilter<T>
    {
        public abstract bool Подходит(T item);

        public IList<T> Фильтровать(IList<T> entityList)
        {
            var result = new List<T>(entityList).FindAll(Подходит);
            return result;
        }
    }
}
