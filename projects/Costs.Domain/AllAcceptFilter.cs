namespace Costs.Domain
{
    /// <summary>
    ///     Фильтр, подходящий всем
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class AllAcceptFilter<T> : IItemFilter<T>
    {
        /// <summary>
        /// Accepts every item, including null, so it is neutral inside an AND.
        /// </summary>
        public bool Подходит(T item)
        {
            return true;
        }
    }
}
