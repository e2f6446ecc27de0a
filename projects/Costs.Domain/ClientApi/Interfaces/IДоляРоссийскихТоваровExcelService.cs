using System.Threading.Tasks;
using Costs.Domain.РасчетНМЦК.Лекарства;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис по получению разметки Excel файла для отчета по доле гос. контрактов с российскими товарами
    /// </summary>
    [PublicAPI]
    public interface IДоляРоссийскихТоваровExcelService
    {
        /// <summary>
        /// Получение полного парсинга Excel для отчета по доле российских товаров
        /// </summary>
        Task<ДоляРосТоваровExcelResult> GetExcelFileAsync(ДоляРосТоваровRequestParameters parameters);
    }
}
