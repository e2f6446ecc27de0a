using System.Collections.Generic;

using Costs.Domain.Закупки;

namespace Costs.Domain.Уведомления
{
	/// <summary>
	/// Получение информации об уведомлениях из ЕИС.
	/// </summary>
	public interface IУведомленияFetcher
	{
		/// <summary>
		/// Results are lazy IEnumerable, so enumerating them more than once may query again.
		/// </summary>
		IEnumerable<Domain.Контракты.Уведомление> GetУведомления(Закупка закупка);
	}
}
