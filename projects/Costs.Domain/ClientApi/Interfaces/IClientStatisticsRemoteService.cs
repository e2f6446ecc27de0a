using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис(Фасад) взаимодействия с запросами статистики из коннекторов/клиента
    /// </summary>
	[PublicAPI]
	public interface IClientStatisticsRemoteService
	{
		/// <summary>
		/// Отправка запроса на сбор статистики
		/// </summary>
		/// <param name="request">Модель запроса</param>
		Task SendEvent(ClientStatisticsRequest request);
	}
}
