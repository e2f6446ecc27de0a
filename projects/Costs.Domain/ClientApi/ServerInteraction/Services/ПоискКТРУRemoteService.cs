/*
 * Client-side proxy for the КТРУ search endpoints. Each method builds a relative URL under
 * api/ПоискКТРУ and sends it through the injected HttpClient, whose base address must already be
 * set because every URL is relative. All calls except GetOkpdKtruRelationsAsync block on the task
 * with .Result. The response then goes to CheckResponseMessage, and the body is deserialized with
 * GetContent. Empty input returns without any request: null for the single-item lookups, an empty
 * list for the searches.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Services.Interfaces;
using Costs.KeyValueLib;
using Costs.NetUtils;
using Costs.Statistic;
using MoreLinq;
using Newtonsoft.Json;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

namespace Costs.ClientApi.ServerInteraction.Services {
	public class ПоискКТРУRemoteService : IПоискКТРУService, IКтруLookupService, IКтруОкпдRelationService {
		HttpClient client;
		const string controllerPath = "api/ПоискКТРУ/";

		public ПоискКТРУRemoteService(HttpClient client) {
			this.client = client;
		}

		/// <summary>
		/// A null or empty code returns null. After CheckResponseMessage, a success status yields
		/// the deserialized КТРУ. Any other status throws an Exception whose message is the reason
		/// phrase and the raw response body joined by a newline.
		/// </summary>
		public КТРУ LookupКтруWoChars(string code) {
			if (string.IsNullOrEmpty(code))
				return null;

			var url = $"{controllerPath}lookupКтруWoChars?code={code}";
			var response = client.GetAsync(url).Result;
			response.CheckResponseMessage();

			if (response.IsSuccessStatusCode)
				return response.GetContent<КТРУ>();

			throw new Exception(response.ReasonPhrase + "\n" + response.Content.ReadAsStringAsync().Result);
		}

		/// <summary>
		/// Same flow and failure message as LookupКтруWoChars, but it calls the findByCode action.
		/// </summary>
		public КТРУ FindFullКтру(string код) {
			if (string.IsNullOrEmpty(код))
				return null;

			var url = $"{controllerPath}findByCode?code={код}";
			var response = client.GetAsync(url).Result;
			response.CheckResponseMessage();

			if (response.IsSuccessStatusCode)
				return response.GetContent<КТРУ>();

			throw new Exception(response.ReasonPhrase + "\n" + response.Content.ReadAsStringAsync().Result);
		}

		/// <summary>
		/// An empty parent code gives a new empty list rather than null, and no "SearchKtru"
		/// statistics event is recorded. The code is URL-encoded. includeChars is formatted by
		/// bool.ToString, so it is sent as True or False.
		/// </summary>
		public IList<КТРУ> FindChildren(string кодРодителя, bool includeChars) {
			if (string.IsNullOrEmpty(кодРодителя))
				return Enumerable.Empty<КТРУ>().ToList();

			Statistics.Event("Tools", "SearchKtru");

			var url = $"{controllerPath}findChildren?code={HttpUtility.UrlEncode(кодРодителя)}&includeChars={includeChars}";
			var response = client.GetAsync(url).Result;
			response.CheckResponseMessage();
			return response.GetContent<IList<КТРУ>>();
		}

		public IList<КТРУ> Search(string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate, int limit, int page) {
			if (string.IsNullOrEmpty(query))
				return Enumerable.Empty<КТРУ>().ToList();

			Statistics.Event("Tools", "SearchKtru");

			// Example: query "труба", matchPhrase false, limit 20, page 2 gives
			// search?query=%d1%82... followed by
			// &matchPhrase=False&includeChars=...&limit=20&page=2.
			var url = $"{controllerPath}search?query={HttpUtility.UrlEncode(query)}&matchPhrase={matchPhrase}&includeChars={includeChars}&sortByCode={sortByCode}&limit={limit}&page={page}";
			// A null isTemplate leaves the parameter out entirely; true or false appends
			// &isTemplate=True or &isTemplate=False.
			if (isTemplate != null)
				url += $"&isTemplate={isTemplate}";

			var response = client.GetAsync(url).Result;
			response.CheckResponseMessage();
			return response.GetContent<IList<КТРУ>>();
		}

		/// <summary>
		/// Null args returns an empty list and sends nothing. Otherwise args is serialized with
		/// Newtonsoft.Json and POSTed as an application/json body.
		/// </summary>
		public IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args) {
			if (args == null)
				return Enumerable.Empty<ХарактеристикаКТРУЭлементСправочника>().ToList();

			Statistics.Event("Tools", "SearchKtru");
			var url = "api/ПоискКТРУ/GetCharacterFiltersForGetKtruExtRequest";

			var content = new StringContent(JsonConvert.SerializeObject(args)) {
				Headers = { ContentType = new MediaTypeHeaderValue("application/json") }
			};

			var response = client.PostAsync(url, content).Result;
			response.CheckResponseMessage();
			return response.GetContent<IList<ХарактеристикаКТРУЭлементСправочника>>();
		}

		public IList<string> GetOkpdsLinkedWithKtruCodes() {
			var url = "api/ПоискКТРУ/GetOkpdsLinkedWithKtruCodes";
			var response = client.GetAsync(url).Result;
			response.CheckResponseMessage();
			return response.GetContent<IList<string>>();
		}

		public IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs) {
			// The codes are joined with commas into one query parameter, so ["a","b"] becomes
			// okpds=a,b. An empty sequence sends okpds= with no value. A null sequence makes
			// string.Join throw ArgumentNullException before any request.
			var result = client.GetAsync($"api/ПоискКТРУ/ktrubyokpds?okpds=" + string.Join(",", окпдs)).Result;
			result.CheckResponseMessage();
			// ToList copies the deserialized List into a new list before returning it.
			return result.GetContent<List<КТРУ>>().ToList();
		}

		public string GetNkmiCode(string ktruCode) {
			var result = client.GetAsync($"api/ПоискКТРУ/getNkmiCode?ktruCode={ktruCode}").Result;
			result.CheckResponseMessage();
			return result.GetContent<string>();
		}

		/// <summary>
		/// This is the only method that awaits instead of blocking. The ktrus sequence is passed as
		/// the request body object.
		/// </summary>
		public async Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(IEnumerable<string> ktrus) {
			var result = await client.PostAsync("api/ПоискКТРУ/getOkpdKtruRelations", ktrus);
			result.CheckResponseMessage();
			return await result.GetContentAsync<IList<OkpdKtruRelation>>();
		}
	}

}
