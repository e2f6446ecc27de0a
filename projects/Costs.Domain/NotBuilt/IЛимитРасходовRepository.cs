/*
 * Spending-limit repository queried per customer or through an analytics filter.
 */
using System.Collections.Generic;
using Costs.Domain.Interfaces;
using Costs.Domain.Лимиты;
using Mirivex.Domain;

namespace Costs.Domain
{
	public interface IЛимитРасходовRepository : IRepository<ЛимитРасходов>
	{

		/// <summary>
		/// A null year applies no year restriction.
		/// </summary>
		IList<ЛимитРасходов> GetAll(IUnitOfWork uow, Заказчик заказчик, int? год);


		IList<ЛимитРасходов> GetAll(IUnitOfWork uow, АналитикаГодЗаказчикFilter filter);
	}
}
