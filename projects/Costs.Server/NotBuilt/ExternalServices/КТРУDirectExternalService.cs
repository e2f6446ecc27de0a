/*
 * Calls the КТРУ HTTP backend at the configured base URL, mapping returned DTOs to domain items
 * and throwing on any non-success status. Each call blocks until its response arrives. Two HTTP
 * clients are built lazily from the same settings: a five-minute one for most requests and a
 * ten-second one used only for the OKPD list. Blank or empty inputs return null or an empty list
 * without a request. Text search first looks for a code-with-suffix pattern, then builds code or
 * product-name search arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ExternalServices.Services;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Mirivex.Clr;

namespace Costs.Server.ExternalServices
{
	/// <summary>
	/// Сервис предоставляет данные КТРУ
	/// </summary>
	public class КТРУDirectExternalService : IКТРУExternalService
	{
		private readonly string serviceUrl;
		/// <summary>
		/// Lazy, so no HttpClient exists until the first request; each one is then reused for every
		/// later call.
		/// </summary>
		private readonly Lazy<HttpClient> lazyHttpClient;
		private readonly Lazy<HttpClient> lazyHttpClient10s;

		public КТРУDirectExternalService(ICostsServerOptions costsServerOptions)
		{
			var ktruUrl = costsServerOptions.KtruUrl;
			serviceUrl = ktruUrl;
			// serviceUrl is read inside the factory, so a missing or malformed URL fails on first
			// use rather than in the constructor.
			lazyHttpClient = new Lazy<HttpClient>(() => CreateHttpClient(serviceUrl));
			lazyHttpClient10s = new Lazy<HttpClient>(() => CreateHttpClient10s(serviceUrl));
		}

		[CanBeNull]
		public КТРУ FindByCode(string code, bool includeChars)
		{
			if (string.IsNullOrWhiteSpace(code))
			{
				return null;
			}
			// includeChars is formatted by bool.ToString, giving True or False in the URL.
			var url = $"api/ktru/findByCode?code={code}&includeChars={includeChars}";
			var result = CommonHttpClient.GetResponse(url);
			if (!result.IsSuccessStatusCode)
			{
				throw result.CreateException();
			}
			return result.GetContent<КТРУDTO>()
				.With(x => x.ToЭлементСправочника());
		}

		public IList<КТРУ> FindChildren(string code, bool includeChars)
		{
			// Uses IsNullOrEmpty, so unlike FindByCode a whitespace-only code still sends a
			// request.
			if (string.IsNullOrEmpty(code))
			{
				return new List<КТРУ>();
			}
			var url = $"api/ktru/getChild?code={code}&includeChars={includeChars}&limit=10000";
			var result = CommonHttpClient.GetResponse(url);
			if (!result.IsSuccessStatusCode)
			{
				throw result.CreateException();
			}
			return result.GetContent<IList<КТРУDTO>>()
				.WithEnumerable()
				.Select(x => x.ToЭлементСправочника())
				.ToList();
		}

		public IList<КТРУ> FindKtruListByCodesList([NotNull] List<string> коды, bool includeChars)
		{
			if (коды == null || коды.Count == 0)
			{
				return new List<КТРУ>();
			}
			// Limit is set to the code count rather than the default 10; for 25 codes the body
			// carries Limit 25.
			var ktruSearchBody = new KtruESArgs() {Codes = коды, Limit = коды.Count};
			var content = new StringContent(JsonConvert.SerializeObject(ktruSearchBody), Encoding.UTF8, "application/json");
			var outcomeMessage = CommonHttpClient.PutAsync("api/ktru/findKtruListByCodesList", content).Result;
			if (!outcomeMessage.IsSuccessStatusCode)
			{
				throw outcomeMessage.CreateException();
			}
			return outcomeMessage.GetContent<List<КТРУDTO>>()
				.Select(x => x.ToЭлементСправочника())
				.ToList();
		}

		public IList<КТРУ> Search(string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate, int limit, int page)
		{
			var втэгах = Regex.Match(query ?? "", @"\d{2}.\d{2}.\d{2}.\d{3}\s*[-–]\s*\d*");
			if (втэгах.Success)
			{
				var окпд2 = FindByCode(втэгах.Value, includeChars);
				var result = new List<КТРУ>();
				if (окпд2 != null)
				{
					result.Add(окпд2);
				}
				return result;
			}
			ПоискКТРУArgs args;
			if (Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(query))
			{
				args = ПоискКТРУArgs.FromQueryCode(query)
					.ВернутьХарактеристики(includeChars)
					.СортироватьПоКоду(sortByCode)
					.Укрупненные(isTemplate)
					.ТочноеСовпадение(matchPhrase);
			}
			else
			{
				args = ПоискКТРУArgs.FromQueryProductName(query)
					.ВернутьХарактеристики(includeChars)
					.СортироватьПоКоду(sortByCode)
					.Укрупненные(isTemplate)
					.ТочноеСовпадение(matchPhrase);
			}
			args.Limit = limit;
			args.Page = page;
			return Search(args);
		}

		public IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs)
		{
			// Codes are joined with commas into one parameter; an empty sequence sends an empty
			// okpd value.
			var outcome = CommonHttpClient.GetAsync("api/ktru/ktrubyokpds?okpd=" + string.Join(",", окпдs)).Result;
			if (!outcome.IsSuccessStatusCode)
			{
				throw outcome.CreateException();
			}
			return outcome.GetContent<List<КТРУDTO>>()
				.Select(x => x.ToЭлементСправочника())
				.ToList();
		}


		public IList<КТРУ> Search(ПоискКТРУArgs args)
		{
			// The query string comes from args.GetParamSuffix, which receives the dd.MM.yyyy
			// pattern.
			var url = $"api/ktru/getKtru{args.GetParamSuffix("dd.MM.yyyy")}";
			var result = CommonHttpClient.GetResponse(url);
			if (!result.IsSuccessStatusCode)
			{
				throw result.CreateException();
			}
			return result.GetContent<List<КТРУDTO>>()
				.Select(x => x.ToЭлементСправочника())
				.ToList();
		}

		public IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args)
		{
			// The body is the JSON of a ПоискХарактеристикExternalArgs built from args, with its
			// content type set to application/json.
			HttpContent httpContent = new StringContent(JsonConvert.SerializeObject(new ПоискХарактеристикExternalArgs(args)))
			{
				Headers =
				{
					ContentType = new MediaTypeHeaderValue("application/json")
				}
			};
			var url = "api/ktru/GetCharacterFiltersForGetKtruExtRequest";
			var result = CommonHttpClient.PostAsync(url, httpContent).Result;
			if (!result.IsSuccessStatusCode)
			{
				throw result.CreateException();
			}
			return result.GetContent<List<ХарактеристикаКТРУизПоискаХарактеристикDTO>>()
				.Select(x => x.ToЭлементСправочника())
				.ToList();
		}

		public IList<string> GetOkpdsLinkedWithKtruCodes()
		{
			var url = "api/ktru/GetOkpdsLinkedWithKtruCodes";
			try
			{
				var result = CommonHttpClient10s.GetResponse(url);
				if (!result.IsSuccessStatusCode)
				{
					throw result.CreateException();
				}
				return result.GetContent<List<string>>()
					.ToList();
			}
			catch (AggregateException e)
			{
				// A task cancellation wrapped in an AggregateException, which is how an HttpClient
				// timeout appears when a task is waited on, yields an empty list instead of an
				// error.
				if (e.InnerException is TaskCanceledException)
				{
					return new List<string>();
				}
				throw e;
			}
		}

		[CanBeNull]
		public string GetNkmiCode(string ktruCode)
		{
			if (string.IsNullOrWhiteSpace(ktruCode))
			{
				return null;
			}
			var url = $"api/ktru/getNkmiCode?ktruCode={ktruCode}";
			var response = CommonHttpClient.GetResponse(url);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}
			return response.GetContent<string>();
		}

		/// <summary>
		/// The POST is waited on with .Result, so the work completes synchronously before the task
		/// is returned.
		/// </summary>
		public async Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(List<string> ktrus)
		{
			if (ktrus.Count == 0)
			{
				return new List<OkpdKtruRelation>();
			}
			var url = "api/ktru/GetOkpdKtruRelations";
			HttpContent httpContent = new StringContent(JsonConvert.SerializeObject(ktrus))
			{
				Headers =
				{
					ContentType = new MediaTypeHeaderValue("application/json")
				}
			};
			var result = CommonHttpClient.PostAsync(url, httpContent).Result;
			if (!result.IsSuccessStatusCode)
			{
				throw result.CreateException();
			}

			return result.GetContent<IList<OkpdKtruRelation>>();
		}

		HttpClient CommonHttpClient => lazyHttpClient.Value;
		HttpClient CommonHttpClient10s => lazyHttpClient10s.Value;

		private HttpClient CreateHttpClient(string serviceUrl)
		{
			// With ExpectContinue false, PUT and POST bodies are sent without first waiting for a
			// 100-continue reply.
			var httpClient = new HttpClient()
			{
				BaseAddress = new Uri(serviceUrl),
				DefaultRequestHeaders =
				{
					ExpectContinue = false
				},
			};
			//Бек отдает ответ в виде JSON
			httpClient.DefaultRequestHeaders.Accept.ParseAdd("application/json;q=0.8, */*;q=0.2");
			//Добавляет заголовок "Accept-Encoding: gzip, deflate";
			httpClient.DefaultRequestHeaders.AcceptEncoding.ParseAdd("gzip, deflate");
			//Добавляет заголовок "User-Agent: costs;"
			httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("costs");
			// Replaces the HttpClient default of 100 seconds with five minutes.
			httpClient.Timeout = TimeSpan.FromMinutes(5);
			return httpClient;
		}

		private HttpClient CreateHttpClient10s(string serviceUrl)
		{
			// Reuses the common setup, so headers and base address match, and only shortens the
			// timeout, which HttpClient allows only before its first request.
			var httpClient = CreateHttpClient(serviceUrl);
			httpClient.Timeout = TimeSpan.FromSeconds(10);
			return httpClient;
		}
	}
}
