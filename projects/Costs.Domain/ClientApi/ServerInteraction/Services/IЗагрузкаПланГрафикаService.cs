using System.Collections.Generic;
using System.Xml.Linq;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary> 
    /// Загрузка плана графика с сервера государственных закупок 
    /// </summary> 
    public interface IЗагрузкаПланГрафикаService
    {
        /// <summary> 
        /// загрузить план график 
        /// </summary> 
        /// <param name="regNumber">Регистрационный номер заказчика 
        /// </param>
        XDocument Search(string regNumber, int year);

        /// <summary>
        /// Получить список планов-графиков
        /// </summary>
        IEnumerable<ПланГрафикInfo> GetПланГрафикList(string regNumber);

        /// <summary>
        /// получить план-график по его номеру
        /// </summary>
        XDocument ByPlanNumber(string regNumber);
    }
}
