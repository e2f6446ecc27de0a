/*
 * Wraps a drugs HTTP service whose base address comes from DrugsUrl. The search methods send GET
 * requests with the args encoded into the query string, and the revision lookups POST a key list
 * or an args object as the body. Every successful response is read as a list of
 * ЛекарственныйПрепаратExternalDto, and each item is converted through
 * ЛекарственныйПрепаратExternalDtoMapper.Map. Any non-success status is turned into an exception
 * by CreateException. Both GetQueryString overloads build the URLs by appending an action to
 * api/drugs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.NetUtils;
using Costs.Server;
using System.Net.Http;
using Costs.Server.Core;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class ЛекарственныеПрепаратыExternalService : IЛекарственныйПрепаратExternalService
    {
        /// <summary>
        /// Built from DrugsUrl, so every relative path below resolves against that base address.
        /// </summary>
        private HttpClient client;
        private readonly string apiPath = "api/drugs";
        public ЛекарственныеПрепаратыExternalService(ICostsServerOptions serverOptions, IHttpClientFactory httpClientFactory)
        {
            client = httpClientFactory.CreateHttpClient(serverOptions.DrugsUrl);
        }
        
        /// <summary>
        /// When IsEmpty is true for the arguments, the method returns an empty list at once and
        /// sends no request. A successful response with null content also yields an empty list.
        /// </summary>
        public List<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args)
        {
            if (args.IsEmpty())
                return new List<ЛекарственныйПрепаратDto>();

            var query = GetQueryString("/Search", args);
            var response = client.GetResponse(query);
            
            if (response.IsSuccessStatusCode)
            {
                var drugsExternal = response.GetContent<List<ЛекарственныйПрепаратExternalDto>>();
                if (drugsExternal != null)
                    return drugsExternal.Select(x => ЛекарственныйПрепаратExternalDtoMapper.Map(x)).ToList();
                else
                    return new List<ЛекарственныйПрепаратDto>();
            }
            throw response.CreateException();
        }
        
        /// <summary>
        /// Follows the same flow as Search, but against the GetAggregatedDrugs action.
        /// </summary>
        public List<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args)
        {
            if (args.IsEmpty())
                return new List<ЛекарственныйПрепаратDto>();

            var query = GetQueryString("/GetAggregatedDrugs", args);
            var response = client.GetResponse(query);
            
            if (response.IsSuccessStatusCode)
            {
                var drugsExternal = response.GetContent<List<ЛекарственныйПрепаратExternalDto>>();
                if (drugsExternal != null)
                    return drugsExternal.Select(x => ЛекарственныйПрепаратExternalDtoMapper.Map(x)).ToList();
                else
                    return new List<ЛекарственныйПрепаратDto>();
            }
            throw response.CreateException();
        }

        public List<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> drugCodes)
        {
            // The key list goes in the request body, and the URL carries only the action:
            // api/drugs/GetExactRevision.
            var response = client.Post(GetQueryString("/GetExactRevision"), drugCodes);
            
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ЛекарственныйПрепаратExternalDto>>()
                    .Select(x => ЛекарственныйПрепаратExternalDtoMapper.Map(x)).ToList();
            }
            throw response.CreateException();
        }
        
        public List<ЛекарственныйПрепаратDto> GetDrugsWithoutTnByCode(GetDrugsWithoutTnByCodeArgs getDrugsWithoutTnByCodeArgs)
        {
            var response = client.Post(GetQueryString("/GetDrugsWithoutTnByCode"), getDrugsWithoutTnByCodeArgs);
            
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ЛекарственныйПрепаратExternalDto>>()
                    .Select(x => ЛекарственныйПрепаратExternalDtoMapper.Map(x)).ToList();
            }
            throw response.CreateException();
        }

        public List<ЛекарственныйПрепаратDto> GetActualRevision(List<ЛекарственныйПрепаратKey> drugCodes)
        {
            var response = client.Post(GetQueryString("/GetActualRevision"), drugCodes);
            
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ЛекарственныйПрепаратExternalDto>>()
                    .Select(x => ЛекарственныйПрепаратExternalDtoMapper.Map(x)).ToList();
            }
            throw response.CreateException();
        }
        
        /// <summary>
        /// Concatenates with no separator, so action must start with a slash: "/Search" gives
        /// api/drugs/Search.
        /// </summary>
        private string GetQueryString(string action)
        {           
            return $"{apiPath}{action}";
        }

        private string GetQueryString<TArgs>(string action, TArgs args = default)
        {
            // For a reference-type argument, default is null, so any non-null args gets the suffix
            // from UrlSuffixHelper.GetParamSuffix, which receives the date format string
            // dd.MM.yyyy.
            return !args.Equals(default(TArgs))
                ? $"{apiPath}{action}{UrlSuffixHelper.GetParamSuffix(args, "dd.MM.yyyy")}"
                : $"{apiPath}{action}";
        }
    }
}
