/*
 * Declares the lookup of ПредельнаяЦенаЛекарства records from ПоискПредельныхЦенЛекарствArgs,
 * either through Search or by code.
 */
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.Лекарства;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
	public interface IПоискПредельныхЦенЛекарствExternalService
	{
		IEnumerable<ПредельнаяЦенаЛекарства> Search(ПоискПредельныхЦенЛекарствArgs args);
		IEnumerable<ПредельнаяЦенаЛекарства> SearchPricesByCode(ПоискПредельныхЦенЛекарствArgs args);
	}
}
