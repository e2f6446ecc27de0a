using System.Collections.Generic;
using Costs.Domain.ЛекарственныеПрепараты;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис получения данных из справочника лекарственных препаратов
    /// </summary>
    [PublicAPI]
    public interface IЛекарственныйПрепаратExternalService
    {
        /// <summary>
        /// Получить данные из ПСЛП
        /// </summary>
        /// <param name="args">Аргументы поиска</param>
        List<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args);

        /// <summary>
        /// Получить данные из СЛП для точной редакции справочника
        /// </summary>
        /// <param name="drugCodes">Коды препарата</param>
        List<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> drugCodes);

        /// <summary>
        /// Получить данные из СЛП для ближайшей редакции справочника
        /// </summary>
        /// <param name="drugCodes">Коды препарата</param>
        List<ЛекарственныйПрепаратDto> GetActualRevision(List<ЛекарственныйПрепаратKey> drugCodes);

        /// <summary>
        /// Поиск документов в справочнике с агрегацией результата. (Агрегация: первый найденный документ с данными по препарату)
        /// </summary>
        /// <param name="args">Аргументы поиска</param>
        List<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args);

        /// <summary>
        /// Поиск документов ЛекарственныйПрепаратDto по кодам и возвращение агрегированных (по коду и протокола) данных без ТН.
        /// </summary>
        /// <param name="getDrugsWithoutTnByCodeArgs">Аргументы поиска</param>
        List<ЛекарственныйПрепаратDto> GetDrugsWithoutTnByCode(GetDrugsWithoutTnByCodeArgs getDrugsWithoutTnByCodeArgs);
    }
}
