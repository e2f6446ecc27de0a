/*
 * Client for a remote KTRU catalogue service at KtruUrl, serving code lookups, child listings,
 * text and code search, characteristic filters and OKPD links. Each public method builds a path
 * under api/ktru/, waits synchronously for the HTTP response, throws the exception from
 * CreateException on any non-success status, and maps returned DTOs to domain objects with
 * ToЭлементСправочника. Most calls use a client with a five-minute timeout; only the OKPD-list
 * call uses a ten-second client and turns a timeout into an empty result. Several methods check
 * codes with КТРУ.IsValidКтру first and return null or an empty list without a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Services;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using Newtonsoft.Json;
using Mirivex.Clr;
using HttpResponseMessageExtension = Costs.NetUtils.HttpResponseMessageExtension;
using ПоискХарактеристикArgs = Costs.ClientApi.ExternalServices.Interfaces.ПоискХарактеристикArgs;

namespace Costs.Server.Core.ExternalServices.Ктруs
{
    public class КТРУDirectExternalService : IКТРУDirectExternalService, IПоискКТРУService, IКтруLookupService, IКтруОкпдRelationService
    {
        /// <summary>
        /// Five-minute timeout client used by every call except GetOkpdsLinkedWithKtruCodes.
        /// </summary>
        private readonly HttpClient _commonHttpClient;
        /// <summary>
        /// Ten-second timeout client, used only by GetOkpdsLinkedWithKtruCodes.
        /// </summary>
        private readonly HttpClient _httpClient10s;

        private HttpClient CommonHttpClient => _commonHttpClient;

        private HttpClient CommonHttpClient10s => _httpClient10s;

        /// <summary>
        /// Both clients come from the factory with the same base address, so they differ only in
        /// Timeout.
        /// </summary>
        public КТРУDirectExternalService(
            ICostsServerOptions costsServerOptions,
            IHttpClientFactory httpClientFactory)
        {
            _commonHttpClient = httpClientFactory.CreateHttpClient(costsServerOptions.KtruUrl);
            _commonHttpClient.Timeout = TimeSpan.FromMinutes(5);
            _httpClient10s = httpClientFactory.CreateHttpClient(costsServerOptions.KtruUrl);
            _httpClient10s.Timeout = TimeSpan.FromSeconds(10);
        }

        public КТРУ LookupКтруWoChars(string code)
        {
            return FindКтру(code, includeChars: false);
        }

        public КТРУ FindFullКтру(string code)
        {
            return FindКтру(code, includeChars: true);
        }

        /// <summary>
        /// An invalid code returns an empty list with no request; otherwise all children are
        /// fetched in one request with a fixed limit of 10000.
        /// </summary>
        public IList<КТРУ> FindChildren(string code, bool includeChars)
        {
            if (!КТРУ.IsValidКтру(code))
            {
                return new List<КТРУ>();

            }
            var url = $"api/ktru/getChild?code={code}&includeChars={includeChars}&limit=10000";
            var response = CommonHttpClient.GetResponse(url);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<IList<КТРУDTO>>()
                .WithEnumerable()
                .Select(x => x.ToЭлементСправочника())
                .ToList();
        }

        public IList<КТРУ> Search(string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate,
            int limit, int page)
        {
            var match = Regex.Match(query ?? "", @"\d{2}.\d{2}.\d{2}.\d{3}\s*[-–]\s*\d*");
            if (match.Success)
            {
                var ktruItem = FindКтру(match.Value, includeChars);
                if (ktruItem != null)
                {
                    return new List<КТРУ> {ktruItem};
                }

                // A matched code that is invalid or not found gives an empty list; the query is
                // not retried as a text search.
                return new List<КТРУ>();
            }
            ПоискКТРУArgs args;
            // Queries that ЯвляетсяКодомОкпд accepts search by exact code, all others by product
            // name; the caller's flags then replace the builder defaults.
            if (Окпд2илиКтруFormat.ЯвляетсяКодомОкпд(query))
            {
                args = FromQueryCode(query)
                    .ВернутьХарактеристики(includeChars)
                    .СортироватьПоКоду(sortByCode)
                    .Укрупненные(isTemplate)
                    .ТочноеСовпадение(matchPhrase);
            }
            else
            {
                args = FromQueryProductName(query)
                    .ВернутьХарактеристики(includeChars)
                    .СортироватьПоКоду(sortByCode)
                    .Укрупненные(isTemplate)
                    .ТочноеСовпадение(matchPhrase);
            }
            // Limit and Page have no fluent setters, so they are set here, replacing the default
            // limit of 250 and page 1.
            args.Limit = limit;
            args.Page = page;
            return Search(args);
        }

        /// <summary>
        /// Codes are joined with commas into one okpd parameter and sent unchecked; an empty
        /// sequence sends an empty value.
        /// </summary>
        public IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs)
        {
            var responseTask = CommonHttpClient.GetAsync("api/ktru/ktrubyokpds?okpd=" + string.Join(",", окпдs));
            var response = responseTask.Result;
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
            return response.GetContent<List<КТРУDTO>>().Select(x => x.ToЭлементСправочника()).ToList();
        }

        public IList<ХарактеристикаКТРУЭлементСправочника>
            GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args)
        {
            // The search arguments are wrapped in ПоискХарактеристикExternalArgs and sent as a
            // JSON body.
            var serializeObject = JsonConvert.SerializeObject(new ПоискХарактеристикExternalArgs(args));
            var content = new StringContent(serializeObject);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            var responseTask =
                CommonHttpClient.PostAsync("api/ktru/GetCharacterFiltersForGetKtruExtRequest", content);
            var response = responseTask.Result;
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<ХарактеристикаКТРУизПоискаХарактеристикDTO>>()
                .Select(x => x.ToЭлементСправочника()).ToList();
        }

        public IList<string> GetOkpdsLinkedWithKtruCodes()
        {
            var url = $"api/ktru/GetOkpdsLinkedWithKtruCodes";
            try
            {
                var response = CommonHttpClient10s.GetResponse(url);
                if (!response.IsSuccessStatusCode)
                {
                    throw response.CreateException();
                }

                return response.GetContent<List<string>>().ToList();
            }
            catch (AggregateException e)
            {
                if (e.InnerException is TaskCanceledException)
                {
                    return new List<string>();
                }
                throw e;
            }
        }

        public string GetNkmiCode(string ktruCode)
        {
            // An invalid code returns null without a request.
            if (!КТРУ.IsValidКтру(ktruCode))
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
        /// Drops invalid codes and returns an empty list without a request if none remain. The POST
        /// is waited on with .Result, so the work finishes before the task is returned. The service
        /// may send several rows per KTRU; each group keeps one, preferring Actual and then the
        /// lowest Okpd, e.g. rows (X, B, actual) and (X, A, not actual) give X→B, while two actual
        /// rows A and B give X→A.
        /// </summary>
        public async Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(IEnumerable<string> ktruCodes)
        {
            var ktrus = ktruCodes.Where(x => КТРУ.IsValidКтру(x)).ToArray();
            if (!ktrus.Any())
            {
                return new List<OkpdKtruRelation>();
            }

            var url = "api/ktru/GetOkpdKtruRelations";
            var content = new StringContent(JsonConvert.SerializeObject(ktrus));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            var responseTask =
                CommonHttpClient.PostAsync(url, content);

            var response = responseTask.Result;
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<IList<OkpdKtruRelationDto>>()
                .GroupBy(x => x.Ktru)
                .Select(x =>
                    x.OrderBy(a => a.Actual ? 0 : 1).ThenBy(b => b.Okpd)
                        .First()
                ).Select(x => new OkpdKtruRelation()
                {
                    Ktru = x.Ktru,
                    Okpd = x.Okpd
                })
                .ToList();
        }

        /// <summary>
        /// One relation row from the service; Actual is used only to rank rows for the same KTRU.
        /// </summary>
        private class OkpdKtruRelationDto
        {
            public string Okpd { set; get; }
            public string Ktru { set; get; }
            public bool Actual { set; get; }

            public override string ToString()
            {
                return $"{Ktru} : {Okpd} Actual:{Actual}";
            }
        }

        /// <summary>
        /// Used by the public Search overload; the query string comes from GetParamSuffix applied
        /// to the args.
        /// </summary>
        private IList<КТРУ> Search(ПоискКТРУArgs args)
        {
            var childrenParams = args.GetParamSuffix();
            var url = $"api/ktru/getKtru{childrenParams}";
            var response = CommonHttpClient.GetResponse(url);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<КТРУDTO>>()
                .Select(x => x.ToЭлементСправочника())
                .ToList();
        }

        /// <summary>
        /// Invalid codes return null without a request, which LookupКтруWoChars, FindFullКтру and
        /// the code branch of Search rely on.
        /// </summary>
        private КТРУ FindКтру(string code, bool includeChars)
        {
            if (!КТРУ.IsValidКтру(code))
            {
                return null;
            }

            var url = $"api/ktru/findByCode?code={code}&includeChars={includeChars}";
            var response = CommonHttpClient.GetResponse(url);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
            return response.GetContent<КТРУDTO>().With(x => x.ToЭлементСправочника());
        }

        /// <summary>
        /// Exact-code search from page 1; IncludeChars, SortByCode, IsTemplate and MatchPhrase are
        /// overwritten by the fluent calls in Search.
        /// </summary>
        private static ПоискКТРУArgs FromQueryCode(string query)
        {
            return new ПоискКТРУArgs
            {
                Page = 1,
                Code = query,
                ExactCode = true,
                IncludeChars = false,
                SortByCode = true,
                IsTemplate = null,
                MatchPhrase = false
            };
        }

        /// <summary>
        /// Same defaults as FromQueryCode but searching ProductName, with ExactCode left null.
        /// </summary>
        private static ПоискКТРУArgs FromQueryProductName(string query)
        {
            return new ПоискКТРУArgs
            {
                Page = 1,
                ProductName = query,
                IncludeChars = false,
                SortByCode = true,
                IsTemplate = null,
                MatchPhrase = false
            };
        }

        /// <summary>
        /// Fluent setters return the same instance so calls can be chained; a new instance starts
        /// with Limit 250.
        /// </summary>
        private class ПоискКТРУArgs
        {
            public bool? ExactCode { get; set; }
            public string Code { get; set; }
            public string ProductName { get; set; }
            public int Limit { get; set; }
            public int Page { get; set; }

            public bool IncludeChars { get; set; }
            public bool SortByCode { get; set; }
            public bool? IsTemplate { get; set; }
            public bool MatchPhrase { get; set; }

            public ПоискКТРУArgs()
            {
                Limit = 250;
            }

            public ПоискКТРУArgs СортироватьПоКоду(bool sortByCode)
            {
                SortByCode = sortByCode;
                return this;
            }

            public ПоискКТРУArgs ВернутьХарактеристики(bool include)
            {
                IncludeChars = include;
                return this;
            }

            public ПоискКТРУArgs Укрупненные(bool? isTemplate)
            {
                IsTemplate = isTemplate;
                return this;
            }

            public ПоискКТРУArgs ТочноеСовпадение(bool matchPhrase)
            {
                MatchPhrase = matchPhrase;
                return this;
            }
        }
    }
}
