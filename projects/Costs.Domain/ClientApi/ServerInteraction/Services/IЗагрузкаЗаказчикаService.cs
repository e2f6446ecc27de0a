using Costs.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary> 
    /// Загрузка заказчика из плана графика 
    /// </summary> 
    public interface IЗагрузкаЗаказчикаService
    {
        /// <summary> 
        /// загрузить заказчиков 
        /// </summary> 
        /// <param name="inn">ИНН  
        /// </param> 
        Task<IList<ЗаказчикInfo>> Search(string inn);
        /// <summary>
        /// Получить информацию по ИНН и КПП
        /// </summary>
        ЗаказчикInfo SearchByInnAndKpp(string inn, string kpp);
        /// <summary>
        /// Загрузить заказчика по региональному идентификатору
        /// </summary>
        Task<Заказчик> SearchByRegNum(string regNum);
    }
}
