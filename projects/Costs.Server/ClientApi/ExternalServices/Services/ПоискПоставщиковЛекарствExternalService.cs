/*
 * Client for the drug supplies HTTP service. It GETs a query built from the arguments, throws on a
 * failing status, and returns the records typed as `SupplyRecordBase`.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class ПоискПоставщиковЛекарствExternalService : IПоискПоставщиковЛекарствService
	{
		HttpClient client;

		public ПоискПоставщиковЛекарствExternalService(
			ICostsServerOptions serverOptions,
			IHttpClientFactory httpClientFactory)
		{
			client = httpClientFactory.CreateHttpClient(serverOptions.DrugsSupplierServiceUrl);
		}

		public IList<SupplyRecordBase> Найти(ПоискПоставщиковBaseArgs args)
		{
			// The format passed to `GetParamSuffix` writes dates in the query as four-digit year,
			// month and day, joined by hyphens.
			var url = $"api/drugssupplies/GetDrugsSupplies{args.GetParamSuffix("yyyy-MM-dd")}";
			var response = client.GetResponse(url);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}

			// The items are read as `SupplyDrugsRecord` and exposed through the base type.
			// `OfType` removes any null entries.
			return response.GetContent<IList<SupplyDrugsRecord>>()
				.WithEnumerable()
				.OfType<SupplyRecordBase>()
				.ToList();

		}

	}
}
