using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Контракты;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Загрузка закупок с ЕИС
    /// </summary>
    public interface IЗагрузкаЗакупокИзЕисService
    {
        /// <summary>
        /// Предзагрузка компонент, используемых для загрузки
        /// </summary>
        void Warmup();

        /// <summary>
        /// Поиск закупок
        /// </summary>
        /// <param name="filter">параметры для поиска закупок</param>
        /// <returns>найденные закупки</returns>
        ПоискЗакупокResult StartЗакупкаSearch(ЗакупкаSearchParams filter);

        /// <summary>
        /// Отменить фоновое задание
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        Task DiscardAsync(string jobId);

        /// <summary>
        /// Отменить фоновое задание
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        void Discard(string jobId);

        /// <summary>
        /// Возвращает результат поиска контрактов
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        Task<ПоискЗакупокResult> GetSearchResultAsync(string jobId);

        /// <summary>
        /// Импорт закупок из еис
        /// </summary>
        /// <param name="pars">параметры загрузки</param>
        ЗагрузкаЗакупокJobReport StartЗакупкаLoad(ЗакупкаLoadParams pars);

        /// <summary>
        /// Возвращает результат импорта закупок из ЕИС
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        Task<ЗагрузкаЗакупокJobReport> GetLoadResultAsync(string jobId);

        /// <summary>
        /// вносит информацию по исполнениям контрактов в имеющиеся закупки
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        /// <param name="contractRegNum">номер контракта, к которому относится исполнение</param>
        /// <param name="исполнения">информация об исполнениях</param>
        Task MergeContractPerformanceInfo(string jobId, string contractRegNum, List<XDocument> исполнения);

        /// <summary>
        /// вносит информацию по исполнениям контрактов в имеющиеся закупки
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        /// <param name="contractRegNum">номер контракта, к которому относится информация</param>
        /// <param name="контракт">информация о контракте</param>
        Task MergeContractSupplierInfo(string jobId, string contractRegNum, XDocument контракт);

        /// <summary>
        /// Добавляет информацию об ошибках разбора контрактов из ЕИС
        /// </summary>
        /// <param name="jobId">id фоновой задания</param>
        /// <param name="errorInfos">информация об ошибках</param>
        Task AddImportErrors(string jobId, List<ImportКонтракта223ErrorInfo> errorInfos);
    }
}
