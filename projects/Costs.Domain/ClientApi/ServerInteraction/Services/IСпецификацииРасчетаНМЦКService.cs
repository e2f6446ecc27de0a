/*
 * Declares one search that returns the contract specifications matching a filter as a list.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.ClientApi.Interfaces;
using Costs.Domain.РасчетНМЦК;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public interface IСпецификацииРасчетаНМЦКService
	{
		IList<СпецификацияКонтрактаДляНМЦК> Найти(СпецификацииРасчетаНМЦКFilter filter);
	}
}
