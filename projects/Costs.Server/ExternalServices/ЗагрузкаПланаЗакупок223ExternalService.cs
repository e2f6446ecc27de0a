/*
 * Synchronous client for the 223 purchase-plan endpoints of the importers service. Every public
 * method composes a relative URL from the api/purchasePlan223 prefix, an action name and the
 * argument suffix, then performs a GET via GetResponse. On a success status the body is
 * deserialized into the requested type; otherwise the exception built from the response is thrown.
 * The version queries return numbers, and the plan queries return full plan objects.
 */
using Costs.ClientApi;
using Costs.Domain.ПЗ223;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Server.ExternalServices
{
    public class ЗагрузкаПланаЗакупок223ExternalService : IЗагрузкаПланаЗакупок223ExternalService
    {
        private System.Net.Http.HttpClient client;
        private readonly string apiPath = "api/purchasePlan223";

        public ЗагрузкаПланаЗакупок223ExternalService(ICostsServerOptions serverOptions, Core.IHttpClientFactory httpClientFactory)
        {
            this.client = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
        }

        /// <summary>
        /// Returns one version number for the plan selected by args; the plural variant below
        /// returns registration number and version pairs.
        /// </summary>
        public int GetPurchasePlan223Version(ЗагрузкаПланаЗакупок223Args args)
        {
            var queryString = GetQueryString("/GetPurchasePlan223Version", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<int>();
            }

            throw response.CreateException();
        }

        public List<PurchasePlan223RegNumAndVersion> GetPurchasePlan223Versions(ЗагрузкаПланаЗакупок223Args args)
        {
            var queryString = GetQueryString("/GetPurchasePlan223Versions", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<PurchasePlan223RegNumAndVersion>>().ToList();
            }

            throw response.CreateException();
        }

        public ПланЗакупок223 GetPurchasePlan223(ЗагрузкаПланаЗакупок223Args args)
        {
            var queryString = GetQueryString("/GetPurchasePlan223", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<ПланЗакупок223>();
            }

            throw response.CreateException();
        }

        public List<ПланЗакупок223> GetPurchasePlans223(ЗагрузкаПланаЗакупок223Args args)
        {
            var queryString = GetQueryString("/GetPurchasePlans223", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ПланЗакупок223>>();
            }

            throw response.CreateException();
        }

        /// <summary>
        /// Example: with null args, "/GetPurchasePlan223" becomes
        /// "api/purchasePlan223/GetPurchasePlan223". With args, their GetParamSuffix output is
        /// appended verbatim.
        /// </summary>
        private string GetQueryString<TArgs>(string action, TArgs args = default(TArgs))
        {
            // The Equals check against default only changes the outcome for value-type arguments;
            // for reference types, a null argument already takes the first branch.
            if ((args == null) || (args.Equals(default(TArgs))))
            {
                return $"{this.apiPath}{action}";
            }

            return $"{this.apiPath}{action}{args.GetParamSuffix()}";
        }
    }
}
