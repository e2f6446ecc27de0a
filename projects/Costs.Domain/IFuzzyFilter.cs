namespace Costs.Domain
{
    /// <summary>
    /// Фильтр с результатом, отличным от простого результата true/false
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IFuzzyFilter<in T>
    {
        /// <summary>
        /// Проверяет результат
        /// </summary>
        /// <param name="item"></param>
        /// <returns>true - прошел фильтр, false - не прошел фильтр, null - фильтр не сработал</returns>
        bool? Check(T item);
    }
}
