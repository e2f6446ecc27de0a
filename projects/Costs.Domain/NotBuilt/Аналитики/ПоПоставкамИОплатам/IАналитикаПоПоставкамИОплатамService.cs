/*
 * Asynchronously builds the rows of the deliveries-and-payments analytics for one customer id and
 * one year.
 */
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.Domain.Аналитики.ПоПоставкамИОплатам
{
	public interface IАналитикаПоПоставкамИОплатамService
	{
		Task<IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>> GetRowsAsync(int заказчикId, int year);
	}
}
