using System.Collections.Generic;
using System.Xml.Linq;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис для работы с ПЗ
    /// </summary>
    [PublicAPI]
    public interface IЗагрузкаПланаЗакупокService
    {
        /// <summary>
        /// Поиск планов по параметрам
        /// </summary>
        /// <param name="regNumber">РНПЗ</param>
        /// <param name="year">год плана</param>
        XDocument Search(string regNumber, int year);

        /// <summary>
        /// Поиск по РНПЗ
        /// </summary>
        /// <param name="regNumber">РНПЗ</param>
        XDocument ByPlanNumber(string regNumber);

        /// <summary>
        /// Получить список планов закупок через сервис в виде Json-а
        /// </summary>
        IEnumerable<ПланЗакупокInfo> GetПланЗакупокList(string regNumber);
    }
}
