using Costs.Domain;
using System.Threading.Tasks;

namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Сервис для сбора запросов на продление срока работы программы
	/// </summary>
	public interface IЗапросПродленияExternalService
	{
		/// <summary>
		/// Отправка <see cref="Lead"/> в очередь
		/// </summary>
		Task<bool> SendLead(Lead lead);
	}
}
