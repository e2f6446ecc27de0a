/*
 * Client for the suppliers HTTP service. It builds GET URLs from argument query suffixes, turns a
 * non-success status into a thrown exception, and deserializes the JSON body.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;
using Mirivex.Clr;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class ПоискПоставщиковExternalService : IПоискПоставщиковService
	{
		/// <summary>
		/// Created once in the constructor with the base URL `OKPDSuppliersServiceUrl`, then reused
		/// by both calls.
		/// </summary>
		HttpClient client;

		public ПоискПоставщиковExternalService(
			ICostsServerOptions serverOptions,
			IHttpClientFactory httpClientFactory)
		{
			client = httpClientFactory.CreateHttpClient(serverOptions.OKPDSuppliersServiceUrl);
		}

		public decimal? GetVatMode(ПоискНдсArgs args)
		{
			var url = $"api/suppliers/GetVatMode{args.GetParamSuffix()}";
			var response = client.GetResponse(url);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}

			// The content may deserialize to null, and that null is passed on unchanged.
			return response.GetContent<decimal?>();
		}

		public IList<SupplyRecordBase> Найти(ПоискПоставщиковArgs args)
		{
			var url = $"api/suppliers/find{args.GetParamSuffix()}";
			var response = client.GetResponse(url);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}

			// Deserializes into concrete `SupplyRecord` objects and re-types them as
			// `SupplyRecordBase`. `OfType` also drops null elements, so the returned list can be
			// shorter than the payload.
			return response.GetContent<IList<SupplyRecord>>()
			   .WithEnumerable()
			   .OfType<SupplyRecordBase>()
			   .ToList();
		}
	}
}
