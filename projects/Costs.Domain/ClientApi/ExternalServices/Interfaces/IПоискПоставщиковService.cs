/*
 * Declares supplier search, which returns a non-null list of records, and a nullable VAT-mode
 * lookup that takes its own argument type.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
	public interface IПоискПоставщиковService
	{
		/// <summary>
		/// Поиск поставщиков
		/// </summary>
		[NotNull]
	    IList<SupplyRecordBase> Найти(ПоискПоставщиковArgs args);

        decimal? GetVatMode(ПоискНдсArgs args);
    }
}
