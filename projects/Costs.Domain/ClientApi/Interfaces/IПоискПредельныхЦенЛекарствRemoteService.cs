using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.Лекарства;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис поиска предельных цен на лекарственные препараты
    /// </summary>
    public interface IПоискПредельныхЦенЛекарствRemoteService
    {
        /// <summary>
        /// Поиск предельных цен
        /// </summary>
        /// <param name="args">Аргументы поиска</param>
        IEnumerable<ПредельнаяЦенаЛекарства> Search(ПоискПредельныхЦенЛекарствArgs args);

        /// <summary>
        /// Поиск предельных цен по коду
        /// </summary>
        /// <param name="args">Аргументы поиска</param>
        IEnumerable<ПредельнаяЦенаЛекарства> SearchByCode(ПоискПредельныхЦенЛекарствArgs args);
    }
}
