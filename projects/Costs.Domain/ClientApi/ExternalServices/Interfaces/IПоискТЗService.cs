using System.Collections.Generic;
using Mirivex.Clr;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Сервис извлечения ТС, по переданным фильтрам
    /// </summary>
    public interface IПоискТЗService
    {
        /// <summary>
        /// Выполняет поиск НТС по переданному фильтру
        /// </summary>
        /// <param name="filter">Фильтр. Выполняется Совпадение по коду ОКПД 2, одному из кодов КТРУ и почтовому адресу заказчика</param>
        /// <returns>Если фильтр подходит только для типовых НТС, то вернет null. <br/>Если НТС не будет найдена, то будет возвращен пустой список.</returns>
        IList<NotificationTZ> Найти(ПоискТЗFilter filter);
    }
}
