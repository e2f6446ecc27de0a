using Costs.Domain;
using Costs.Domain.Справочники;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Контроль по 44ФЗ
    /// </summary>
    public interface IКонтроль44RemoteService
	{
		/// <summary>
		/// Контроль
		/// </summary>
		[CanBeNull]
		Контроль44ЗначенияИРасшифровки Get(Costs.Domain.Заказчик заказчик, int год, bool безКбк);
	}
}
