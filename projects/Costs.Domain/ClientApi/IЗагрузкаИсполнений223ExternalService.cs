using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.ClientApi
{
    /// <summary>
    /// Интерфейс сервиса по загрузке исполнений по 223фз
    /// </summary>
    public interface IЗагрузкаИсполнений223ExternalService
    {
        /// <summary>
        /// Получить guid-ы исполнений по списку рег. номеров контрактов
        /// </summary>
        /// <param name="contractRegNums">Список рег. номеров контрактов</param>
        /// <returns>Детали исполнений по контрактам</returns>
        Task<List<ContractPerformance223Ids>> GetContractProcedure223Guids(List<string> contractRegNums);

        /// <summary>
        /// Получить XML файлы исполнений по списку guid-ов исполнений
        /// </summary>
        /// <param name="contractPerformanceGuids">Guid-ы исполнений для скачивания</param>
        /// <returns>XML (в base64) файлы исполнений</returns>
        Task<string> GetContractProcedureDevResponse(List<string> contractPerformanceGuids);

        /// <summary>
        /// Получить один XML файл контракта по рег. номеру
        /// </summary>
        /// <param name="contractRegNum">Рег. номер контракта</param>
        /// <returns>XML (в base64) файл контракта</returns>
        Task<string> GetContractDevResponse(string contractRegNum);

        /// <summary>
        /// Получить guid-ы контрактов по списку рег. номеров контрактов
        /// </summary>
        /// <param name="contractRegNums">Список рег. номеров контрактов</param>
        /// <returns>Guid-ы контрактов</returns>
        Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums);

        /// <summary>
        /// Сохранить полученные с сервера EEO.EasyFZ данные о контракте (metainfo, Procedure, XML файл)
        /// </summary>
        /// <param name="contractPerformance223Infos">Сериализованный объект ContractPerformance223DownloadedInfo(json) и XML файла контракта (в base64)</param>
        Task SaveContractPerformance223Infos(List<string> contractPerformance223Infos);

        /// <summary>
        /// Сохранить контракты по 223-ФЗ
        /// </summary>
        /// <param name="base64EncodedContracts223">Контракты в base64 формате</param>
        Task SaveContracts223(List<string> base64EncodedContracts223);
    }
}
