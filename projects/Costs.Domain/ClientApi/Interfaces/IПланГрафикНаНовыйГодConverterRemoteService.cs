using Costs.Domain;
using Costs.Domain.ПГ20;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис переноса плана-графика закупок на новый год
    /// </summary>
    public interface IПланГрафикНаНовыйГодConverterRemoteService
    {
        /// <summary>
        /// Конвертирует план-график закупок на следующий год
        /// </summary>
        /// <param name="планГрафикЗакупок">Исходный план-график</param>
        ConvertResultDto Convert(ПланГрафикЗакупок планГрафикЗакупок);

        /// <summary>
        /// Проверяет наличие плана-графика заказчика за указанный год
        /// </summary>
        /// <param name="заказчик">Заказчик</param>
        /// <param name="year">Год</param>
        bool Exists(Заказчик заказчик, int year);

        /// <summary>
        /// Проверяет наличие плана-графика на следующий год
        /// </summary>
        /// <param name="планГрафикЗакупок">Исходный план-график</param>
        bool ExistsNextYear(ПланГрафикЗакупок планГрафикЗакупок);
    }
}
