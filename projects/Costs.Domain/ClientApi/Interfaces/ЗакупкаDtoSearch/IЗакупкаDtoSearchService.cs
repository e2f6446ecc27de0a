namespace Costs.ClientApi.Interfaces.ЗакупкаDtoSearch
{
    /// <summary>
    /// Поиск по закупкам
    /// </summary>
    public interface IЗакупкаDtoSearchService
    {
        /// <summary>
        /// Поиск закупок
        /// </summary>
        /// <param name="request">API запрос</param>
        /// <returns>API ответ</returns>
        ЗакупкаDtoSearchResults Find(ЗакупкаDtoSearchRequest request);
    }
}
