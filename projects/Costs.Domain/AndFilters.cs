namespace Costs.Domain
{
    /// <summary>
    /// Данный фильтр проверяет сразу 2 фильтра и возвращает результат их операции И
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class AndFilters<T> : IItemFilter<T>
    {
        private readonly IItemFilter<T> left;
        private readonly IItemFilter<T> right;

        public AndFilters(IItemFilter<T> left, IItemFilter<T> right)
        {
            this.left = left;
            this.right = right;
        }

        public bool Подходит(T item)
        {
            // Short-circuits, so right is never called when left rejects the item and may assume
            // left passed.
            return left.Подходит(item) && right.Подходит(item);
        }
    }
}
