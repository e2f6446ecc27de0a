using System;

namespace Costs.Domain
{
    /// <summary>
    /// Фильтр с пользовательским делегатом фильтрации 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class CustomFuzzyFilter<T> : IFuzzyFilter<T>
    {
        private readonly Func<T, bool?> _func;

        public CustomFuzzyFilter(Func<T, bool?> func)
        {
            _func = func;
        }

        /// <summary>
        /// The delegate's result is passed through unchanged; null means the item's fit is unknown.
        /// </summary>
        public bool? Check(T item)
        {
            return _func(item);
        }
    }
}
