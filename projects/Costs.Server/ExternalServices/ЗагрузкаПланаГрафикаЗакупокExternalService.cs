/*
 * Synchronous client for the tender-plan endpoints of the importers service. Each public method
 * builds a relative URL from the api/tenderplan prefix, an action name and the query suffix
 * produced by the arguments. It then issues a GET through the GetResponse helper and returns the
 * deserialized body on success, or throws the exception the response creates. The single and
 * plural variants differ only in action name and result type.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.ПГ20;
using Costs.NetUtils;
using System.Collections.Generic;

namespace Costs.Server.ExternalServices
{
    public class ЗагрузкаПланаГрафикаЗакупокExternalService : IЗагрузкаПланаГрафикаЗакупокExternalService
    {
        private System.Net.Http.HttpClient client;
        /// <summary>
        /// Prefix shared by every action; GetQueryString joins it directly to action names that
        /// start with a slash.
        /// </summary>
        private readonly string apiPath = "api/tenderplan";

        public ЗагрузкаПланаГрафикаЗакупокExternalService(ICostsServerOptions serverOptions, Core.IHttpClientFactory httpClientFactory)
        {
            this.client = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
        }

        public int GetTenderPlanVersion(ЗагрузкаПланаГрафикаЗакупокArgs args)
        {
            var queryString = GetQueryString("/GetTenderPlanVersion", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<int>();
            }

            throw response.CreateException();
        }

        public List<(string RegistrationNumber, int Version)> GetTenderPlanVersions(ЗагрузкаПланаГрафикаЗакупокArgs args)
        {
            var queryString = GetQueryString("/GetTenderPlanVersions", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<(string RegistrationNumber, int Version)>>();
            }

            throw response.CreateException();
        }

        public ПланГрафикЗакупок GetTenderPlan20(ЗагрузкаПланаГрафикаЗакупокArgs args)
        {
            var queryString = GetQueryString("/GetTenderPlan20", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<ПланГрафикЗакупок>();
            }

            throw response.CreateException();
        }

        public List<ПланГрафикЗакупок> GetTenderPlans20(ЗагрузкаПланаГрафикаЗакупокArgs args)
        {
            var queryString = GetQueryString("/GetTenderPlans20", args);
            var response = client.GetResponse(queryString);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ПланГрафикЗакупок>>();
            }

            throw response.CreateException();
        }

        /// <summary>
        /// Example: with null args, "/GetTenderPlan20" becomes "api/tenderplan/GetTenderPlan20".
        /// Otherwise the suffix from GetParamSuffix is appended with no separator added here.
        /// </summary>
        private string GetQueryString<TArgs>(string action, TArgs args = default(TArgs))
        {
            // For reference types, default is null, so the first test covers it. The Equals test
            // matters only when TArgs is a value type left at its default.
            if ((args == null) || (args.Equals(default(TArgs))))
            {
                return $"{this.apiPath}{action}";
            }

            return$"{this.apiPath}{action}{args.GetParamSuffix()}";
        }
    }
}
