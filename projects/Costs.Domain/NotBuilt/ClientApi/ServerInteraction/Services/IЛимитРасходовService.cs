/*
 * Adds to the entity operations a never-null list of ЛимитРасходов for a Заказчик, with a nullable
 * year.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Лимиты;
using JetBrains.Annotations;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public interface IЛимитРасходовService : IEntityService<ЛимитРасходов>
	{
		[ItemNotNull, NotNull]
		IList<ЛимитРасходов> GetAll(Заказчик заказчик, [CanBeNull] int? год);
	}
}
