/*
 * Asks the server for the rows of IАналитикаПоПоставкамИОплатамService for one заказчикId and year
 * over the injected HttpClient. A success status is read back as a read-only collection of rows;
 * any other status is turned into an exception built from the response.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using Costs.Domain.Аналитики.ПоПоставкамИОплатам;
using Costs.NetUtils;
using Mirivex.Clr;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class АналитикаПоПоставкамИОплатамRemoteService : IАналитикаПоПоставкамИОплатамService
	{
		/// <summary>
		/// Relative path, so each request resolves against the BaseAddress set on the injected
		/// HttpClient.
		/// </summary>
		private const string baseUrl = "api/аналитикаПоПоставкамИОплатам";
		private readonly ILog log;
		private readonly HttpClient client;

		public АналитикаПоПоставкамИОплатамRemoteService(HttpClient client, ILog log)
		{
			this.client = client ?? throw new ArgumentNullException(nameof(client));
			this.log = log ?? throw new ArgumentNullException(nameof(log));
		}

		public async Task<IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>> GetRowsAsync(int заказчикId, int year)
		{
			// The id is sent under the query key zakId, so the server action must bind that name.
			var response = await client.GetAsync($"{baseUrl}/get-rows?zakId={заказчикId}&year={year}").ConfigureAwait(false);
			if (response.IsSuccessStatusCode)
			{
				return await response.GetContentAsync<IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>>();
			}
			throw response.CreateException();
		}
	}
}
