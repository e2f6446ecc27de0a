/*
 * Defines the monthly 223-ФЗ report service: sections 3 and 4 are fetched asynchronously with the
 * same parameter and result types, while section 2 is computed synchronously from a filter.
 */
using Mirivex.Domain;
using System.Threading.Tasks;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public interface IЕжемесячныйОтчет223ФЗService
    {
        Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetРаздел3ItemsAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters);
        Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetРаздел4ItemsНакопительнымИтогомAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters);
        ЕжемесячныйОтчет223ФЗРаздел2 CalculateРаздел2(ЕжемесячныйОтчет223ФЗFilter filter);
    }
}
