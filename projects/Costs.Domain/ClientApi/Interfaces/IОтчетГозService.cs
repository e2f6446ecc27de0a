using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Сервис по формированию отчетов по ФОГ
	/// </summary>
	[PublicAPI]
    public interface IОтчетГозService
    {
	    /// <summary>
	    /// Формирование отчета по контракту
	    /// </summary>
	    Task<ОтчетГозResult> ReportКонтрактAsync(long закупкаId);

	    /// <summary>
	    /// Формирование отчета по исполнению
	    /// </summary>
	    Task<ОтчетГозResult> ReportИсполнениеAsync(long закупкаId);
    }
}
