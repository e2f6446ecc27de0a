namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Интерфейс для поиска по справочнику ОКПД2
    /// </summary>
    public interface IOKPDSearchService
    {
        /// <summary>
        /// Поиск в документах ОКПД2
        /// </summary>
        /// <param name="pattern">Строка поиска</param>
        /// <param name="matchPhrase">Искать точную ФРАЗУ</param>
        /// <returns>Результат поиска</returns>
        OkpdSearchResponse SearchOkpd2(string pattern, bool matchPhrase);
    }
}
