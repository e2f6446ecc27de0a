/*
 * Asynchronously loads a collection of АналитикаПоПоставкеDto rows for one заказчикId and year.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;
using MoreLinq;
using Mirivex.Domain;


namespace Costs.Domain.Аналитики.Поставки {
	public interface IАналитикаПоПоставкамService {
		Task<ICollection<АналитикаПоПоставкеDto>> GetRowsAsync(int заказчикId, int year);
	}
}
