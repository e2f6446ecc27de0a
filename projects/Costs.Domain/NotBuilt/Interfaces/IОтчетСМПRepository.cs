/*
 * Repository for ОтчетСМП that loads one report per Заказчик and year, and returns integers for a
 * Заказчик id.
 */
using System.Collections.Generic;
using Mirivex.Domain;


namespace Costs.Domain.Interfaces {
	public interface IОтчетСМПRepository : IRepository<ОтчетСМП> {
		ОтчетСМП Get(IUnitOfWork uow, Заказчик заказчик, int год);
		IList<int> GetОтчетыСмпByЗаказчик(IUnitOfWork uow, int заказчикId);
	}
}
